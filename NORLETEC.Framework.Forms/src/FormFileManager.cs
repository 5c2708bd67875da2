namespace NORLETEC.Framework.Forms
{
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Finds the .frm files of a forms folder and loads or peeks them. A form's name is its file
    /// name without the extension. Nothing is downloaded: downloadIfNeeded changes nothing.
    /// </summary>
    public class FormFileManager : IFormFileManager
    {
        public FormFileManager()
            : this( FilePathDefaults.CommonAppDataGenericForms )
        {
        }

        public FormFileManager( string formsFolder )
        {
            FormsFolder = formsFolder;
        }

        public string FormsFolder { get; set; }

        public bool LookInSubFolders { get; set; }

        /// <summary>
        /// A forms folder that does not exist holds no forms.
        /// </summary>
        public string[] FormFilenames
        {
            get
            {
                if ( !Directory.Exists( FormsFolder ) )
                    return new string[0];

                return Directory.GetFiles( FormsFolder, "*.frm", LookInSubFolders ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly );
            }
        }

        public IForm GetFormByFormname( string formName )
        {
            return GetFormByFormname( formName, false );
        }

        public IForm GetFormByFormname( string formName, bool downloadIfNeeded )
        {
            string filename = FindFilename( formName );
            return null == filename ? null : GetFormByFilename( filename, downloadIfNeeded );
        }

        public IForm GetFormByFilename( string filename )
        {
            return GetFormByFilename( filename, false );
        }

        /// <summary>
        /// A relative file name is taken from the forms folder; a missing file gives null.
        /// </summary>
        public IForm GetFormByFilename( string filename, bool downloadIfNeeded )
        {
            string path = Path.Combine( FormsFolder, filename );
            return File.Exists( path ) ? new Form( path ) : null;
        }

        public IForm GetFormByFormId( string formId )
        {
            return GetFormByFormId( formId, false );
        }

        /// <summary>
        /// The first form file whose id matches, ignoring case; null when none does.
        /// </summary>
        public IForm GetFormByFormId( string formId, bool downloadIfNeeded )
        {
            string filename = FormFilenames.FirstOrDefault( x => 0 == string.Compare( PeekFormByFilename( x, false ).FormId, formId, true ) );
            return null == filename ? null : new Form( filename );
        }

        public IFormPeekInfo PeekFormByFormname( string formname, bool loadTagPaths )
        {
            return PeekFormByFormname( formname, loadTagPaths, false );
        }

        public IFormPeekInfo PeekFormByFormname( string formname, bool loadTagPaths, bool loadRawFields )
        {
            string filename = FindFilename( formname );
            return null == filename ? null : PeekFormByFilename( filename, loadTagPaths, loadRawFields );
        }

        public IFormPeekInfo PeekFormByFilename( string filename, bool loadTagPaths )
        {
            return PeekFormByFilename( filename, loadTagPaths, false );
        }

        /// <summary>
        /// Only the header and the strings after it are read, unless tag paths or raw fields are
        /// asked for, which need the whole form.
        /// </summary>
        public IFormPeekInfo PeekFormByFilename( string filename, bool loadTagPaths, bool loadRawFields )
        {
            string path = Path.Combine( FormsFolder, filename );
            Form form = new Form();
            if ( loadTagPaths || loadRawFields )
            {
                form.Load( path, null );
            }
            else
            {
                using ( FileStream stream = File.OpenRead( path ) )
                {
                    form.LoadSummary( stream );
                }
            }

            return new FormPeekInfo
                {
                    FormHeader = form.Header,
                    Name = form.Name,
                    Description = form.Description,
                    CommandLine = form.CmdLine,
                    Keywords = form.Keywords,
                    CommonRoot = form.CommonRoot,
                    ActualCommandLine = form.ActualCommandLine,
                    TagPaths = loadTagPaths ? form.TagDataPaths.ToList() : new System.Collections.Generic.List<string>(),
                    RawFields = loadRawFields ? form.Fields.ToList() : new System.Collections.Generic.List<IField>()
                };
        }

        private string FindFilename( string formName )
        {
            return FormFilenames.FirstOrDefault( x => 0 == string.Compare( Path.GetFileNameWithoutExtension( x ), formName, true ) );
        }
    }
}
