using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using NORLETEC.Framework.Tags;
using NORLETEC.Framework.Forms.Collections;

namespace NORLETEC.Framework.Forms
{
    /// <summary>
    /// SubSection object... nested inside of a section
    /// </summary>
    [ComVisible( false )]
    [SuppressMessage( "Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "Section", Justification = "VendorCode" )]
    [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Exception thrown on warning" )]
    public class SubSection : FormVisualObject, ISubSection
    {
        [SuppressMessage( "Microsoft.Design", "CA1051:DoNotDeclareVisibleInstanceFields", Justification = "VendorCode" )]
        private ISection _parentSection;

        private FieldCollection _fields = new FieldCollection();

        private FormGroup _groupType = FormGroup.Unknown;

        private Int32 _groupIndex = -1;

        /// <summary>
        ///  Constructor
        /// </summary>
        public SubSection( ISection parent, Int32 id, String name )
            : base( id, name )
        {
            _parentSection = parent;
        }

        /// <summary>
        ///  SubSection title.
        /// </summary>
        public override string Name
        {
            get
            {
                if( String.IsNullOrEmpty( base.Name ) )
                {
                    // Ids start at zero and the title is shown counting from one, so an unnamed
                    // subsection with Id 0 reads "(SubSection #1)".
                    return String.Format( "(SubSection #{0})", Id + 1 );
                }

                return base.Name;
            }

            set
            {
                base.Name = value;
            }
        }

        /// <summary>
        /// Return parent section.
        /// </summary>
        [Category( "SubSection" )]
        public ISection ParentSection
        {
            get { return _parentSection; }
        }

        /// <summary>
        /// Reutrn fields in subsection
        /// </summary>
        [Category( "SubSection" )]
        public override FieldCollection Fields
        {
            get { return _fields; }
        }

        /// <summary>
        /// Return comparables flag.
        /// </summary>
        [Category( "SubSection" )]
        public Boolean HasComparables
        {
            get
            {
                // Only these four group types count as comparable. The check reads GroupType, so
                // it can trigger the cached scan of the fields.
                return FormGroup.ComparableSalesGroup == GroupType ||
                    FormGroup.ComparableRentalGroup == GroupType ||
                        FormGroup.ComparableLandGroup == GroupType ||
                            FormGroup.ComparableListingGroup == GroupType;
            }
        }

        /// <summary>
        /// Return image/show ranges flag..
        /// </summary>
        [Category( "SubSection" )]
        public Boolean HasImages
        {
            get
            {
                foreach( IField field in Fields )
                {
                    // This compares for equality, not for a set bit, so a field only counts when
                    // its flags are exactly one of these two values.
                    if( FieldFlags.UseImage == field.Flags ||
                            FieldFlags.UseImageUpper == field.Flags )
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the type of tag in this subsection
        /// </summary>
        [Category( "SubSection" )]
        public FormGroup GroupType
        {
            get
            {
                // A value of -1 means the group type and row have not been worked out yet; the
                // first read of either property fills both, so later reads reuse the cached pair.
                if( _groupIndex == -1 )
                    GetGroupTypeAndIndex();

                return _groupType;
            }
        }

        /// <summary>
        /// Returns the row index of this subsection
        /// </summary>
        [Category( "SubSection" )]
        public Int32 GroupIndex
        {
            get
            {
                if( _groupIndex == -1 )
                    GetGroupTypeAndIndex();

                return _groupIndex;
            }
        }

        /// <summary>
        /// Returns the form/group portion of this subsection
        /// </summary>
        [Category( "SubSection" )]
        public String ComparablePath
        {
            get
            {
                ITagNameDescriptor tag = new TagNameDescriptor();
                String name = String.Empty;

                foreach( Field field in _fields )
                {
                    tag.Parse( field.TagName );

                    // Only fields whose tag is in the subsection's own group type add to the path.
                    // Fields from other groups are skipped, so they never contribute a form or
                    // group name.
                    if( tag.GroupType == GroupType )
                    {
                        // The result is the form name and then the group name, each followed by a
                        // backslash, for example "FormA\Group1\". If no field matches, the result
                        // is empty.
                        if( tag.HasForm )
                            name += tag.FormName + @"\";

                        if( tag.HasGroup )
                        {
                            name += tag.GroupName + @"\";
                            // The loop stops at the first matching field whether or not it has a
                            // group, so later fields never lengthen the path.
                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }

                return name;
            }
        }

        /// <summary>
        /// Cache grouptype to speed up subsection output.
        /// </summary>
        private void GetGroupTypeAndIndex()
        {
            // An empty subsection is treated as resolved with row 0 and Unknown, so the -1 marker
            // is cleared and the scan does not repeat on every read.
            if( _fields.Count == 0 )
            {
                _groupIndex = 0;
                _groupType = FormGroup.Unknown;
                return;
            }

            // The first field sets the candidate group and row. Every other field must match both,
            // or the whole subsection falls back to Unknown with row 0.
            ITagNameDescriptor tag = new TagNameDescriptor( ( _fields[0] as Field ).TagName );
            _groupIndex = tag.GroupIteration;
            _groupType = tag.GroupType;

            for( Int32 i = 1; i < _fields.Count; i++ )
            {
                tag = new TagNameDescriptor( _fields[i].TagName );

                // A single field from another group or another row is enough to make the
                // subsection mixed. For example, rows 2, 2 and 3 give Unknown with row 0, not row
                // 2.
                if( tag.GroupType != _groupType ||
                        tag.GroupIteration != _groupIndex )
                        {
                            _groupIndex = 0;
                            _groupType = FormGroup.Unknown;
                            return;
                        }
            }
        }

        /// <summary>
        /// Load subsection from an open binary file
        /// </summary>
        /// <param name="stream">the stream to load from</param>
        /// <returns>always true</returns>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Vendor Code" )]
        public Boolean Load( Stream stream )
        {
            // The read order must match the write order in Save: name, then header, then
            // functions. Changing one side without the other breaks reading existing form files.
            _name = ReadString( stream );
            LoadHeader( stream );
            LoadFunctions( stream );

            return true;
        }

        /// <summary>
        /// Save subsetion to an open bnary file
        /// </summary>
        /// <param name="writer">the binwriter object</param>
        /// <param name="page">the page number</param>
        /// <param name="section">the section number</param>
        /// <param name="subSection">the subsection number</param>
        /// <returns>always true</returns>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Vendor check" )]
        public Boolean Save( BinaryWriter writer, Int32 page, Int32 section, Int32 subSection )
        {
            // The field indexes are set only after the data is written, so they depend on the
            // order of the Save calls.
            WriteString( _name, writer );
            SaveHeader( writer );
            SaveFunctions( writer );

            // Update up the fields to reflect their position in the form
            foreach( Field field in _fields )
            {
                // This records where the subsection sits in the form as of this save. It changes
                // the fields themselves, not only the file.
                field.PageIndex = page;
                field.SectionIndex = section;
                field.SubSectionIndex = subSection;
            }

            return true;
        }

        /// <summary>
        /// Add fleld to the internal array
        /// </summary>
        /// <param name="Fields">ArrayList to add to.</param>
        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Exception thrown on warning" )]
        public void BuildFieldsArray( ref ArrayList Fields )
        {
            foreach( Field field in _fields )
            {
                // The fields are appended to the list given by the caller, which keeps whatever
                // entries it already holds.
                Fields.Add( field );
            }
        }

        /// <summary>
        /// Add field to the page
        /// </summary>
        /// <param name="sTagname">the tagname of the field</param>
        /// <param name="sDescription">the description of the field</param>
        /// <param name="Flags">the flags for the field</param>
        /// <param name="Format">the format of the field</param>
        /// <param name="nCol">the column of the field</param>
        /// <param name="nRow">the row of the field</param>
        /// <param name="nWidth">the width of the field</param>
        /// <param name="nHeight">the height of the field</param>
        [SuppressMessage( "Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "VendorCode" )]
        [Obsolete( "Evaluate before removing attribute", true )]
        [SuppressMessage( "Microsoft.Design", "CA1054:UriParametersShouldNotBeStrings", Justification = "VendorCode" )]
        public void AddField( String sTagname, String sDescription, FieldFlags Flags, FieldFormat Format, Int32 nCol, Int32 nRow, Int32 nWidth, Int32 nHeight )
        {
            Field field = new Field( sTagname, sDescription, Flags, Format );
            // The new field's index is its position in the collection, taken before it is added,
            // so the first field gets 0.
            field.FieldIndex = _fields.Count;
            field.Positions.Add( new Rectangle( nCol, nRow, nWidth, nHeight ) );
            _fields.Add( field );
        }

        /// <summary>
        /// Add another position to the field to the page. Only the rectangle changes from the
        /// previous field that was added.
        /// </summary>
        /// <param name="nCol">the column of the field</param>
        /// <param name="nRow">the row of the field</param>
        /// <param name="nWidth">the width of the field</param>
        /// <param name="nHeight">the height of the field</param>
        [SuppressMessage( "Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "VendorCode" )]
        [Obsolete( "Evaluate before removing attribute", true )]
        public void GrowField( Int32 nCol, Int32 nRow, Int32 nWidth, Int32 nHeight )
        {
            // A position can only be added to a field that already exists. The new rectangle goes
            // to the most recently added field.
            if( _fields.Count == 0 )
                throw new Exception( "SubSection contains no fields" );

            Field field = ( Field )_fields[_fields.Count - 1];
            field.Positions.Add( new Rectangle( nCol, nRow, nWidth, nHeight ) );
        }

        /// <summary>
        /// Find the field at a point
        /// </summary>
        /// <param name="ptLoc">the point to search</param>
        /// <returns>the field at that point or null</returns>
        [SuppressMessage( "Microsoft.Performance", "CA1826:DoNotUsePropertiesThatReturnArrays", Justification = "VendorCode" )]
        [Obsolete( "Evaluate before removing attribute", true )]
        public Field GetFieldAtPoint( Point ptLoc )
        {
            // Fields and their rectangles are checked in the order they were added, so where
            // rectangles overlap the earliest field wins.
            foreach( Field field in _fields )
                foreach( Rectangle rect in field.Positions )
                    if( rect.Contains( ptLoc ) )
                        return field;

            return null;
        }
    }
}
