/*
 * Holds one section of a page: its subsections, the fields collected from them, and the binary
 * load and save of the section and everything below it. Load reads the name, header, functions, a
 * subsection count, one four-byte value per subsection, and then each subsection in turn, and Save
 * writes the same sequence, so the two must change together. Save takes the page and section
 * indices from Page.Save and passes them on with each subsection's position.
 */
namespace NORLETEC.Framework.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using Collections;

    [System.Runtime.InteropServices.ComVisible( false )]
    public class Section : FormVisualObject, ISection
    {
        /// <summary>
        /// Owned by this section and handed out directly by SubSections; Load clears and refills
        /// it.
        /// </summary>
        private SubSectionCollection _subSections = new SubSectionCollection();

        public Section( IPage parent, int id, string name )
            : base( id, name )
        {
            ParentPage = parent;
        }

        public override string Name
        {
            get
            {
                // An unnamed section gets a label from its one-based id, e.g. Id 2 gives "(Section
                // #3)".
                return string.IsNullOrEmpty( base.Name )
                    ? string.Format( "(Section #{0})", Id + 1 )
                    : base.Name;
            }

            set
            {
                base.Name = value;
            }
        }

        [Category( "Section" )]
        public IPage ParentPage { get; private set; }

        [Category( "Section" )]
        public SubSectionCollection SubSections
        {
            get
            {
                return _subSections;
            }
        }

        [Category( "Section" )]
        public override Collections.FieldCollection Fields
        {
            get
            {
                // A new collection is built on each read, so changes to it do not reach the
                // subsections.
                FieldCollection fieldCollection = new FieldCollection();

                foreach ( SubSection subSection in _subSections )
                {
                    foreach ( IField field in subSection.Fields )
                    {
                        fieldCollection.Add( field );
                    }
                }

                return fieldCollection;
            }
        }

        [Category( "Section" )]
        public ISubSection this[int subSectionIndex]
        {
            get
            {
                // Out-of-range indices raise FormException, and an empty section rejects every
                // index.
                if ( subSectionIndex < 0 || subSectionIndex >= _subSections.Count )
                {
                    throw new FormException( "Invalid SubSection Index." );
                }

                return _subSections[subSectionIndex];
            }
        }

        /// <summary>
        /// Returns Name, so an unnamed section prints its numbered label.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        public void AddSubSection( SubSection subsection )
        {
            _subSections.Add( subsection );
        }

        public bool Load( Stream stream )
        {
            // The name goes straight to the backing field, bypassing the Name setter.
            _name = ReadString( stream );
            LoadHeader( stream );
            LoadFunctions( stream );

            int nCount = 0;

            // One four-byte value per subsection follows the count and is skipped so the stream
            // reaches the first subsection.
            stream.Read( m_DWordBuffer, 0, 4 );
            nCount = System.BitConverter.ToInt32( m_DWordBuffer, 0 );
            for ( int index = 0; index < nCount; index++ )
            {
                stream.Read( m_DWordBuffer, 0, 4 );
            }

            // Earlier subsections are discarded, so loading replaces the list.
            _subSections.Clear();
            for ( int index = 0; index < nCount; ++index )
            {
                // The loop index becomes the subsection id, and the subsection's Load then reads
                // the real name.
                SubSection newSubSection = new SubSection( this, index, "NewSubSection" );

                _subSections.Add( newSubSection );
                newSubSection.Load( stream );
            }

            return true;
        }

        public bool Save( BinaryWriter writer, int nPage, int nSection )
        {
            WriteString( _name, writer );
            SaveHeader( writer );
            SaveFunctions( writer );

            // The count and the per-subsection values mirror what Load reads and skips; each entry
            // must be a SubSection, or the cast in the save loop throws InvalidCastException.
            writer.Write( _subSections.Count );

            for ( int index = 0; index < _subSections.Count; index++ )
            {
                writer.Write( m_nEmptyInt );
            }

            // Save Each SubSection
            for ( int index = 0; index < _subSections.Count; ++index )
            {
                ( (SubSection)_subSections[index] ).Save( writer, nPage, nSection, index );
            }

            return true;
        }

        /// <summary>
        /// Appends the fields of every subsection, in order, to the caller's list.
        /// </summary>
        public void BuildFieldsArray( ref System.Collections.ArrayList Fields )
        {
            foreach ( SubSection subSection in _subSections )
            {
                subSection.BuildFieldsArray( ref Fields );
            }
        }

        /// <summary>
        /// Marked obsolete at error level, so other code cannot compile a call; it returns the
        /// first subsection whose area contains the point, or null.
        /// </summary>
        [System.Obsolete( "Evaluate before removing attribute", true )]
        public FormVisualObject GetContainerByPoint( Point ptLocation )
        {
            foreach ( SubSection subSection in _subSections )
            {
                if ( subSection.AreaRect.Contains( ptLocation ) )
                {
                    return subSection;
                }
            }

            return null;
        }
    }
}
