/*
 * Reads and writes a report form in the binary layout the class comment lists, and answers
 * questions about its fields. Load runs LoadSummary for the header and six strings, then reads the
 * pages, then each field, which it files into the subsection named by its indexes, then the extra
 * info items. It applies the field descriptions and any given command line last. Save writes the
 * same parts in the same order, gathering the fields afresh from the pages. The CmdLine setter
 * keeps the raw command line and its parsed form together, and every load passes through it.
 */
namespace NORLETEC.Framework.Forms
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using Collections;
    using Tags;

    /// <summary>
    /// A report form as a .frm file holds it: the 64-byte header; the name, description, command
    /// line, common root, keywords and actual command line; the pages (a count, one empty int per
    /// page, then each page); the fields (a count, then each field with its place in the form);
    /// and the additional form info items (a count, then type, size and data of each).
    /// </summary>
    [ComVisible( false )]
    public class Form : IForm
    {
        /// <summary>
        /// Parsed form of _cmdLine, rebuilt by the CmdLine setter.
        /// </summary>
        private CommandLine _commandLine = new CommandLine();
        private string _cmdLine = string.Empty;

        public Form()
        {
            Header = new FormHeader();
            Pages = new PageCollection();
            AdditionalFormInfoList = new AdditionalFormInfoCollection();
            Name = Description = CommonRoot = Keywords = ActualCommandLine = string.Empty;
        }

        /// <summary>
        /// No command line override is passed, so the one stored in the file is kept.
        /// </summary>
        public Form( string filename )
            : this()
        {
            Load( filename, null );
        }

        public int Id { get; private set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string CommonRoot { get; set; }
        public string Keywords { get; set; }
        public string ActualCommandLine { get; set; }
        public IFormHeader Header { get; private set; }
        public PageCollection Pages { get; private set; }
        public AdditionalFormInfoCollection AdditionalFormInfoList { get; private set; }

        /// <summary>
        /// Setting the raw command line parses it again; an empty one leaves no parameters.
        /// </summary>
        public string CmdLine
        {
            get { return _cmdLine; }
            set
            {
                // A null value is stored as empty. A fresh CommandLine is made each time so
                // parameters of the old line do not carry over, and Parse is skipped for an empty
                // line.
                _cmdLine = value ?? string.Empty;
                _commandLine = new CommandLine();
                if ( _cmdLine.Length > 0 )
                    _commandLine.Parse( _cmdLine );
            }
        }

        public ICommandLine CommandLine
        {
            get { return _commandLine; }
        }

        /// <summary>
        /// The first command line parameter, as FormPeekInfo.FormId gives it.
        /// </summary>
        public string FormId
        {
            // A form with no parameters has an empty id rather than an index error.
            get { return _commandLine.Count == 0 ? string.Empty : _commandLine[0]; }
        }

        public bool HasFieldDescriptions
        {
            get { return AdditionalFormInfoList.Any( x => x.Type == AdditionalFormInfoType.FieldInfoList ); }
        }

        public FieldCollection Fields
        {
            get
            {
                // Built anew on every read from each page's fields in page order, so adding to the
                // returned collection adds nothing to the form.
                FieldCollection fields = new FieldCollection();
                foreach ( IPage page in Pages )
                    fields.AddRange( page.Fields );
                return fields;
            }
        }

        /// <summary>
        /// The full tag data path of each field, each path once.
        /// </summary>
        public IEnumerable<string> TagDataPaths
        {
            // Each tag name is parsed; the result is copied to a list so enumerating it again does
            // not parse again.
            get { return Fields.Select( x => new TagNameDescriptor( x.TagName ).FullTagDataPath ).Distinct().ToList(); }
        }

        /// <summary>
        /// Each group the fields' tags name, with the lowest and highest group iteration seen.
        /// </summary>
        public IEnumerable<IFormGroupInfo> FormGroupInfos
        {
            get
            {
                // Example: one group's fields with iterations 2, 1 and 3 give a single entry with
                // minimum 1 and maximum 3; groups with no fields do not appear.
                return Fields.Select( x => new TagNameDescriptor( x.TagName ) )
                    .GroupBy( x => x.GroupType )
                    .Select( g => (IFormGroupInfo)new FormGroupInfo { FormGroup = g.Key, MinimumIteration = g.Min( x => x.GroupIteration ), MaximumIteration = g.Max( x => x.GroupIteration ) } )
                    .ToList();
            }
        }

        public IPage this[int page]
        {
            get
            {
                // With three pages only 0 to 2 are valid, so 3 or -1 raises FormException; both
                // page methods below go through this check.
                if ( page < 0 || page >= Pages.Count )
                    throw new FormException( "Invalid Page Index." );

                return Pages[page];
            }
        }

        public IField[] GetFieldsForPage( int page )
        {
            return this[page].Fields.ToArray();
        }

        public string[] GetFieldNamesForPage( int page )
        {
            return this[page].Fields.Select( x => x.TagName ).ToArray();
        }

        public IEnumerable<IField> GetFieldsForFormGroup( FormGroup group )
        {
            // Parses every field's tag on each call and returns a snapshot.
            return Fields.Where( x => new TagNameDescriptor( x.TagName ).GroupType == group ).ToList();
        }

        public IEnumerable<IField> GetFieldsForFormGroup( FormGroup group, int iteration )
        {
            return Fields.Where( x =>
                {
                    TagNameDescriptor tag = new TagNameDescriptor( x.TagName );
                    return tag.GroupType == group && tag.GroupIteration == iteration;
                } ).ToList();
        }

        public void Save( string filename )
        {
            // File.Create overwrites an existing file, and disposing the writer closes it even if
            // writing fails.
            using ( BinaryWriter writer = new BinaryWriter( File.Create( filename ) ) )
            {
                Save( writer );
            }
        }

        /// <summary>
        /// The field descriptions are written as a FieldInfoList item, made again on every save.
        /// </summary>
        public void Save( BinaryWriter writer )
        {
            Header.Save( writer );
            // Same order LoadSummary reads them; CmdLine is the raw text, not the parsed
            // parameters.
            foreach ( string text in new[] { Name, Description, CmdLine, CommonRoot, Keywords, ActualCommandLine } )
                FormVisualObject.WriteString( text, writer );

            // One zero int per page after the count; Load skips these slots unread.
            writer.Write( Pages.Count );
            for ( int index = 0; index < Pages.Count; index++ )
                writer.Write( 0 );
            for ( int index = 0; index < Pages.Count; index++ )
                Pages[index].Save( writer, index );

            // Taken once so the field records and the descriptions below come from the same list.
            FieldCollection fields = Fields;
            writer.Write( fields.Count );
            foreach ( IField field in fields )
            {
                // Record: tag, flags, format, page, section, subsection and field indexes, then
                // the rectangle count and each rectangle as X, Y, Width, Height; FormIndex and
                // ParentForm are not stored.
                FormVisualObject.WriteString( field.TagName, writer );
                writer.Write( (int)field.Flags );
                writer.Write( (int)field.Format );
                writer.Write( field.PageIndex );
                writer.Write( field.SectionIndex );
                writer.Write( field.SubSectionIndex );
                writer.Write( field.FieldIndex );
                writer.Write( field.Positions.Count );
                foreach ( System.Drawing.Rectangle rect in field.Positions )
                {
                    writer.Write( rect.X );
                    writer.Write( rect.Y );
                    writer.Write( rect.Width );
                    writer.Write( rect.Height );
                }
            }

            // A FieldInfoList from the file or an earlier save is dropped and built again from the
            // current fields, so saving changes this list; if SaveDescriptions returns null, none
            // is written.
            AdditionalFormInfoList.RemoveAll( x => x.Type == AdditionalFormInfoType.FieldInfoList );
            AdditionalFormInfo descriptions = new FieldInfoAdditionalFormInfo().SaveDescriptions( fields );
            if ( null != descriptions )
                AdditionalFormInfoList.Add( descriptions );

            writer.Write( AdditionalFormInfoList.Count );
            foreach ( IAdditionalFormInfo info in AdditionalFormInfoList )
            {
                // Type takes 8 bytes, then Size, then the data; null data writes no bytes.
                writer.Write( (ulong)info.Type );
                writer.Write( info.Size );
                writer.Write( info.Data ?? new byte[0] );
            }
        }

        public void Load( string filename, string commandLine )
        {
            using ( FileStream stream = File.OpenRead( filename ) )
            {
                Load( stream, commandLine );
            }
        }

        /// <summary>
        /// A command line given here replaces the one the file holds.
        /// </summary>
        public void Load( FileStream stream, string commandLine )
        {
            // The reader below starts where LoadSummary stopped, since both read the same stream,
            // so reads must follow Save's write order exactly.
            LoadSummary( stream );

            BinaryReader reader = new BinaryReader( stream );
            // Existing pages are dropped so the form can be loaded again.
            Pages.Clear();
            int count = reader.ReadInt32();
            // Skips the 4-byte zero Save wrote per page: 3 pages skip 12 bytes.
            stream.Seek( 4L * count, SeekOrigin.Current );
            for ( int index = 0; index < count; index++ )
            {
                Page page = new Page( this, index, "NewPage" );
                Pages.Add( page );
                page.Load( stream );
            }

            count = reader.ReadInt32();
            for ( int index = 0; index < count; index++ )
            {
                // C# evaluates arguments left to right, so the tag is read before flags and
                // format, as Save writes them.
                Field field = new Field( FormVisualObject.ReadString( stream ), string.Empty, (FieldFlags)reader.ReadInt32(), (FieldFormat)reader.ReadInt32() );
                field.PageIndex = reader.ReadInt32();
                field.SectionIndex = reader.ReadInt32();
                field.SubSectionIndex = reader.ReadInt32();
                field.FieldIndex = reader.ReadInt32();
                // A zero or negative count adds no rectangles.
                for ( int position = reader.ReadInt32(); position > 0; position-- )
                    field.Positions.Add( new System.Drawing.Rectangle( reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32(), reader.ReadInt32() ) );

                field.ParentForm = this;
                // The saved indexes must name a page, section and subsection that were already
                // loaded.
                Pages[field.PageIndex].Sections[field.SectionIndex].SubSections[field.SubSectionIndex].Fields.Add( field );
            }

            AdditionalFormInfoList.Clear();
            count = reader.ReadInt32();
            for ( int index = 0; index < count; index++ )
            {
                AdditionalFormInfoType type = (AdditionalFormInfoType)reader.ReadUInt64();
                // The int byte length is read before the bytes.
                AdditionalFormInfoList.Add( new AdditionalFormInfo( type, reader.ReadBytes( reader.ReadInt32() ) ) );
            }

            // Descriptions are applied only once every field is placed, so Fields returns them
            // all.
            IAdditionalFormInfo descriptions = AdditionalFormInfoList.FirstOrDefault( x => x.Type == AdditionalFormInfoType.FieldInfoList );
            if ( null != descriptions )
                new FieldInfoAdditionalFormInfo().LoadDescriptions( Fields, descriptions.Data );

            // A caller's command line replaces the file's and, through the setter, is parsed.
            if ( !string.IsNullOrEmpty( commandLine ) )
                CmdLine = commandLine;
        }

        /// <summary>
        /// Reads the header and the strings that follow it, all that a peek needs.
        /// </summary>
        internal void LoadSummary( Stream stream )
        {
            // Must start at the beginning of the form data; a peek reads no further than this.
            Header.Load( stream );
            Name = FormVisualObject.ReadString( stream );
            Description = FormVisualObject.ReadString( stream );
            CmdLine = FormVisualObject.ReadString( stream );
            CommonRoot = FormVisualObject.ReadString( stream );
            Keywords = FormVisualObject.ReadString( stream );
            ActualCommandLine = FormVisualObject.ReadString( stream );
        }
    }
}
