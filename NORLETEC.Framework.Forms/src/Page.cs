/*
 * Holds one page of a form: its page metrics, its sections, and the binary load and save of the
 * page and everything below it. Load and Save walk the same layout in the same order: name,
 * header, functions, page type and the three motion and resolution values, a section count, one
 * four-byte value per section, then each section in turn. A change to one of them needs the
 * matching change in the other. Fields and BuildFieldsArray gather fields by walking the sections,
 * which in turn walk their subsections. Load uses each section's list position as its id, and Save
 * passes that position down as the section index.
 */
namespace NORLETEC.Framework.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using Framework.Forms.Collections;

    [System.Runtime.InteropServices.ComVisible( false )]
    public class Page : FormVisualObject, IPage
    {
        /// <summary>
        /// Owned by this page and handed out directly by Sections; Load clears and refills it.
        /// </summary>
        private SectionCollection _sections = new SectionCollection();

        public Page( IForm parentForm, int id, string name )
            : base( id, name )
        {
            // The metrics stay at zero until Load or a caller sets them.
            DPI = 0;
            HMI = 0;
            VMI = 0;
            PageType = 0;

            ParentForm = parentForm;
        }

        public override string Name
        {
            get
            {
                // An unnamed page gets a one-based label from its id, e.g. Id 0 gives "(Page #1)";
                // an assigned name is returned as is.
                return string.IsNullOrEmpty( base.Name )
                    ? string.Format( "(Page #{0})", Id + 1 )
                    : base.Name;
            }

            set
            {
                base.Name = value;
            }
        }

        [Category( "Page" )]
        public IForm ParentForm { get; private set; }

        [Category( "Page" )]
        public short PageType { get;  set; }

        [Category( "Page" )]
        public int VMI { get; set; }

        [Category( "Page" )]
        public int HMI { get; set; }

        [Category( "Page" )]
        public int DPI { get; set; }

        /// <summary>
        /// Declared with new, so code that holds this object as its base type reaches the base
        /// member instead of this collection.
        /// </summary>
        [Category( "Page" )]
        public new SectionCollection Sections
        {
            get
            {
                return _sections;
            }
        }

        [Category( "Page" )]
        public override FieldCollection Fields
        {
            get
            {
                // A fresh collection is built on every read, so adding to the returned collection
                // does not add a field to any section.
                FieldCollection fieldCollection = new FieldCollection();

                foreach ( Section section in _sections )
                {
                    foreach ( IField field in section.Fields )
                    {
                        fieldCollection.Add( field );
                    }
                }

                return fieldCollection;
            }
        }

        [Category( "Page" )]
        public ISection this[int section]
        {
            get
            {
                // Only indices 0 to Count-1 are accepted; with three sections, index 3 throws
                // FormException rather than the collection's own exception.
                if ( section < 0 || section >= _sections.Count )
                {
                    throw new FormException( "Invalid Section Index." );
                }

                return _sections[section];
            }
        }

        public void AddSection( Section section )
        {
            _sections.Add( section );
        }


        public bool Load( Stream stream )
        {
            // The name goes straight to the backing field, bypassing the Name setter.
            _name = ReadString( stream );

            LoadHeader( stream );
            LoadFunctions( stream );

            // The fourteen bytes hold a two-byte page type at offset 0 and three four-byte values
            // at offsets 2, 6 and 10, in the order Save writes them.
            byte[] buffer = new byte[14];
            stream.Read( buffer, 0, 14 );

            PageType = System.BitConverter.ToInt16( buffer, 0 );
            VMI = System.BitConverter.ToInt32( buffer, 2 );
            HMI = System.BitConverter.ToInt32( buffer, 6 );
            DPI = System.BitConverter.ToInt32( buffer, 10 );

            int nCount = 0;

            // The section count is followed by one four-byte value per section; these are read and
            // discarded so the stream lands on the first section's data.
            stream.Read( m_DWordBuffer, 0, 4 );
            nCount = System.BitConverter.ToInt32( m_DWordBuffer, 0 );
            for ( int index = 0; index < nCount; index++ )
            {
                stream.Read( m_DWordBuffer, 0, 4 );
            }

            // Existing sections are dropped, so Load replaces the list rather than merging into
            // it.
            _sections.Clear();
            for ( int index = 0; index < nCount; ++index )
            {
                // The loop index becomes the section id, and the temporary name is replaced when
                // the section reads its own name from the stream.
                Section newSection = new Section( this, index, "NewSection" );

                // The section is added before it loads, so if its Load throws, the partly read
                // section stays in the collection.
                _sections.Add( newSection );
                newSection.Load( stream );
            }

            return true;
        }


        /// <summary>
        /// pageIndex is not written itself; it is passed down to each section together with that
        /// section's position.
        /// </summary>
        public bool Save( BinaryWriter writer, int pageIndex )
        {
            WriteString( _name, writer );
            SaveHeader( writer );
            SaveFunctions( writer );

            // PageType is a short and takes two bytes, which is why Load reads the three following
            // values from offset 2.
            writer.Write( PageType );
            writer.Write( VMI );
            writer.Write( HMI );
            writer.Write( DPI );

            writer.Write( _sections.Count );

            // One int per section is written from m_nEmptyInt, and Load reads these back and
            // ignores them; dropping them would shift every section's data.
            for ( var i = 0; i < _sections.Count; i++ )
            {
                writer.Write( m_nEmptyInt );
            }

            // Save Each Section
            for ( int index = 0; index < _sections.Count; ++index )
            {
                ( (Section)_sections[index] ).Save( writer, pageIndex, index );
            }

            return true;
        }

        /// <summary>
        /// Appends the fields of every section, in section order, to the caller's list.
        /// </summary>
        public void BuildFieldsArray( ref System.Collections.ArrayList Fields )
        {
            foreach ( Section section in _sections )
            {
                section.BuildFieldsArray( ref Fields );
            }
        }

        /// <summary>
        /// The error flag on Obsolete makes any call from other code a compile error; the method
        /// returns whatever the first section containing the point reports, or null.
        /// </summary>
        [System.Obsolete( "Evaluate before removing attribute", true )]
        public FormVisualObject GetContainerByPoint( Point ptLocation )
        {
            foreach ( Section section in _sections )
            {
                if ( section.AreaRect.Contains( ptLocation ) )
                {
                    return section.GetContainerByPoint( ptLocation );
                }
            }

            return null;
        }
    }

}
