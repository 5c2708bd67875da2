namespace NORLETEC.UAD.DataModels
{
    #region Namespaces (Internal then External)

    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    using NORLETEC.Framework;
    using NORLETEC.UAD.API;
    using NORLETEC.UAD.Managers;
    using NORLETEC.UAD.Strategies;

    #endregion


    /// <summary>
    /// This class is the Form fields (Tag) value holder for uad fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class TagItem : ITagDataModel
    {
        #region Constants and Fields

        /// <summary>
        /// Group names and template keys equal to this text, in any casing, refer to this tag's own
        /// field.
        /// </summary>
        private const string CurrentTagMoniker = "this";
        private string _formName;
        private string _tagName;
        private IParseValueData _parseValue;
        private IReportDataSource _dataSource;

        #endregion


        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TagItem"/> class.  
        /// Syntax:  public TagItem ( )
        /// Action:  This method initializes a new instance of the <see cref="TagItem"/> class.  
        /// </summary>
        public TagItem()
        {
            // All properties keep their defaults, so members that read Group, ParseValue,
            // ParsePaths or DataSource need these set first.
            Trace.ForTagItem("Default TagItem() Constructor");
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TagItem"/> class.  Syntax:  
        /// public TagItem ( string formName, int pageNumber, string tagName, 
        /// TagGroupType group, TagValidProcessCollection validProcessCollection, 
        /// string pdfViewTemplate, string parseValue, string rawPath )
        /// Action:  This method initializes a new instance of the <see cref="TagItem"/> class.
        /// </summary>
        /// <param name="formName">The form name.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="tagName">The tag name.</param>
        /// <param name="group">The group.</param>
        /// <param name="validProcessCollection">The valid process collection.</param>
        /// <param name="pdfViewTemplate">The pdf view template.</param>
        /// <param name="parseValue">The parse value.</param>
        /// <param name="rawPath">The raw path.</param>
        public TagItem(string formName, int pageNumber, string tagName, TagGroupType group, TagValidProcessCollection validProcessCollection,
                       string pdfViewTemplate, string parseValue, string rawPath)
            : this(formName, pageNumber, tagName, group, validProcessCollection,
                pdfViewTemplate, parseValue, new Dictionary<string, IParsePathData>(), rawPath)
        {
            // With no parse paths, groups resolve only through "this" or the replacables, and
            // nothing is cleared before a parse.
            Trace.ForTagItem("TagItem() Constructor 1");
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TagItem"/> class.  Syntax:  
        /// public TagItem ( string formName, int pageNumber, string tagName, 
        /// TagGroupType group, TagValidProcessCollection validProcessCollection, 
        /// string pdfViewTemplate, string parseValue, 
        /// Dictionary&lt;string, IParsePathData> parsePaths, 
        /// string rawPath )
        /// Action:  This method initializes a new instance of the <see cref="TagItem"/> class.
        /// </summary>
        /// <param name="formName">The form name.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="tagName">The tag name.</param>
        /// <param name="group">The group.</param>
        /// <param name="validProcessCollection">The valid process collection.</param>
        /// <param name="pdfViewTemplate">The pdf view template.</param>
        /// <param name="parseValue">The parse value.</param>
        /// <param name="parsePaths">The parse paths.</param>
        /// <param name="rawPath">The raw path.</param>
        public TagItem(string formName, int pageNumber, string tagName, TagGroupType group, TagValidProcessCollection validProcessCollection,
                       string pdfViewTemplate, string parseValue, Dictionary<string, IParsePathData> parsePaths, string rawPath)
            : this(formName, pageNumber, tagName, group, validProcessCollection,
                new PdfViewData(pdfViewTemplate), new ParseValueData(parseValue), parsePaths, rawPath)
        {
            // The template and parse strings are wrapped here, so ParseValue validation applies to
            // the wrapped parse value.
            Trace.ForTagItem("TagItem() Constructor 2");
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TagItem"/> class.  Syntax:  
        /// public TagItem ( string formName, int pageNumber, string tagName, 
        /// TagGroupType group, TagValidProcessCollection validProcessCollection, 
        /// IPdfViewData pdfViewTemplate, IParseValueData parseValue, 
        /// Dictionary&lt;string, IParsePathData> parsePaths, 
        /// string rawPath )
        /// Action:  This method initializes a new instance of the <see cref="TagItem"/> class.
        /// </summary>
        /// <param name="formName">The form name.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <param name="tagName">The tag name.</param>
        /// <param name="group">The group.</param>
        /// <param name="validProcessCollection">The valid process collection.</param>
        /// <param name="pdfViewTemplate">The pdf view template.</param>
        /// <param name="parseValue">The parse value.</param>
        /// <param name="parsePaths">The parse paths.</param>
        /// <param name="rawPath">The raw path.</param>
        public TagItem(string formName, int pageNumber, string tagName, TagGroupType group, TagValidProcessCollection validProcessCollection,
                       IPdfViewData pdfViewTemplate, IParseValueData parseValue, Dictionary<string, IParsePathData> parsePaths, string rawPath)
        {
            Trace.ForTagItem("TagItem() Constructor 3");
            // The setters validate as they assign. An empty form name or tag name, or a regex type
            // without a pattern, throws ArgumentException from this constructor.
            FormName = formName;
            PageNumber = pageNumber;
            TagName = tagName;
            Group = group;
            ValidProcessCollection = validProcessCollection;
            PdfViewTemplate = pdfViewTemplate;
            ParseValue = parseValue;
            RawPath = rawPath;
            ParsePaths = parsePaths;
        }

        #endregion



        #region Properties

        /// <summary>
        /// Gets or sets FormName.
        /// </summary>
        public string FormName
        {
            get
            {
                return _formName;
            }

            set
            {
                // Null and empty names are both rejected, so FormName always holds text once it
                // has been assigned.
                if ( true == string.IsNullOrEmpty(value) )
                {
                    throw new ArgumentException("FormName is not valid.", "value");
                }

                _formName = value;
            }
        }


        /// <summary>
        /// Gets the Page Number.
        /// </summary>
        public int PageNumber { get; private set; }


        /// <summary>
        /// Gets the TagName.
        /// </summary>
        public string TagName
        {
            get
            {
                return _tagName;
            }

            private set
            {
                // Null and empty names are both rejected, so CurrentTagPath always ends in a
                // non-empty tag name once this has been set.
                if ( true == string.IsNullOrEmpty(value) )
                {
                    throw new ArgumentException("TagName is not valid.", "value");
                }

                _tagName = value;
            }
        }


        /// <summary>
        /// Gets or sets the Group.
        /// </summary>
        public TagGroupType Group { get; set; }


        /// <summary>
        /// Gets the ValidProcessCollection.
        /// </summary>
        public TagValidProcessCollection ValidProcessCollection { get; private set; }


        /// <summary>
        /// Gets the ParseValue.  This can't be null, but the Pattern can be null.
        /// </summary>
        public IParseValueData ParseValue
        {
            get
            {
                return _parseValue;
            }

            private set
            {
                // A null Type counts as "regex", and "regex" in any casing needs a non-empty
                // Pattern. "extension" and "NotParsedButValid" may have an empty Pattern.
                if ( (null == value.Type || true == value.Type.ToLower().Equals("regex")) &&
                     true == string.IsNullOrEmpty(value.Pattern))
                {
                    throw new ArgumentException("Pattern is not valid.", "value");
                }

                _parseValue = value;
            }
        }


        /// <summary>
        /// Gets the ParsePaths.
        /// </summary>
        public Dictionary<string, IParsePathData> ParsePaths { get; private set; }


        /// <summary>
        /// Gets the RawPath.
        /// </summary>
        public string RawPath { get; private set; }


        /// <summary>
        /// Gets or sets _dataSource.
        /// </summary>
        public IReportDataSource DataSource
        {
            get
            {
                return _dataSource;
            }

            set
            {
                // DataSource is not set by any constructor. It must be assigned before parsing or
                // rendering, and null is rejected.
                if ( null == value )
                {
                    throw new ArgumentException("DataSource is not valid.", "value");
                }

                _dataSource = value;
            }
        }


        /// <summary>
        /// Gets the PdfViewTemplate.
        /// </summary>
        public IPdfViewData PdfViewTemplate { get; private set; }


        /// <summary>
        /// Gets the ParseSucceeded.
        /// </summary>
        public bool? ParseSucceeded { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// This method gets the Tag as a string.
        /// Syntax:  public override string ToString ( )
        /// Returns:  string.
        /// Action:  This method gets the Tag as a string.
        /// </summary>
        /// <returns>A String that represents the current Object.</returns>
        public override string ToString()
        {
            return String.Format("FormName = \"{0}\", PageNumber = {1}, TagName = \"{2}\", FormGroup = \"{3}\".", FormName, PageNumber, TagName, Group);
        }


        /// <summary>
        /// This method gets the path for the current Tag.
        /// Syntax: public string CurrentTagPath ( int replicatedSectionIndex )
        /// Returns:  string.
        /// Action:  This method gets the path for the current Tag.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <returns>Returns a string that is the path that represents the current Tag.</returns>
        public string CurrentTagPath(int replicatedSectionIndex)
        {
            // "ParentForm" has no numeric suffix, so it is rendered with index -1. Only the group
            // part uses the section index.
            string formName = GetValueForTagPathReplacable("ParentForm");
            string formGroup = GetValueForTagPathReplacable(Group.ToString(), replicatedSectionIndex);
            // The path has the form "form\group\tag", with single backslashes between the parts.
            return String.Format("{0}\\{1}\\{2}", formName, formGroup, TagName);
        }

        /// <summary>
        /// This method gets the Pdf view.
        /// Syntax:  public string GetPdfView ( int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns:  string.
        /// Action:  This method gets the Pdf view.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Returns a string that represents the PDF view.</returns>
        public string GetPdfView(int replicatedSectionIndex, Dictionary<string, IPicklistDataModel> picklists)
        {
            return GetPdfView(PdfViewTemplate.PdfViewTemplate, replicatedSectionIndex, picklists);
        }

        /// <summary>
        /// This method gets the Pdf view.
        /// Syntax:  public string GetPdfView ( string pdfViewString, int replicatedSectionIndex, IDictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns:  string.
        /// Action:  This method gets the Pdf view.
        /// </summary>
        /// <param name="pdfViewString">The PDF view string.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Returns a string that represents the PDF view.</returns>
        public string GetPdfView(string pdfViewString, int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists)
        {
            Trace.ForTagItem("TagItem().GetPdfView()");

            string result = pdfViewString;
            // A null or empty template is returned as it is, and nothing is read from the data
            // source.
            if ( true == string.IsNullOrEmpty(pdfViewString) )
            {
                return result;
            }

            var regexDict = GetPdfViewReplacableDictionary(result, replicatedSectionIndex, picklists);
            foreach ( var pair in regexDict )
            {
                // Only the braces and key are replaced. A ';' that the pattern allowed after a
                // placeholder stays in the output.
                result = result.Replace(String.Format("{{{0}}}", pair.Key), pair.Value);
            }

            return result;
        }


        /// <summary>
        /// This method processes any tag path Replacables.
        /// </summary>
        /// <param name="tagPath">The tag path.</param>
        /// <returns>Returns a string that represents the processed tag path.</returns>
        public string ProcessTagPathReplacables(string tagPath)
        {
            // We send -1 to represent that it is not a replcated tag.
            return ProcessTagPathReplacables(tagPath, -1);
        }


        /// <summary>
        /// This method processes any tag path Replacables replacable.
        /// Syntax:  public string ProcessTagPathReplacables ( string tagPath, int replicatedSectionIndex )
        /// Returns:  string.
        /// Action:  This method processes any tag path Replacables replacable.
        /// </summary>
        /// <param name="tagPath">The tag path.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <returns>Returns a string that represents the processed tag path.</returns>
        public string ProcessTagPathReplacables(string tagPath, int replicatedSectionIndex)
        {
            #region Local Variables

            string result = tagPath;
            // A null path is returned as null. An empty path yields an empty string, which callers
            // treat as "no destination".
            if ( null == result )
            {
                return result;
            }

            #endregion

            // The closing brace is optional and the group repeats, so a run such as "{A}{B}" is a
            // single match whose "data" value is only its last capture, "B". Each pass therefore
            // resolves one placeholder per run. A bare "{A" is captured as "A", but its "{A}"
            // search text is not present, so nothing in it is replaced.
            Regex r = new Regex(@"(?:\{(?<data>[^\{\}]*)\}?)+");
            // Three passes expand placeholders that a replacement itself introduced, or further
            // placeholders in the same run, up to three levels. Anything still in braces after the
            // third pass is returned as it stands.
            for ( int i = 0; i < 3; i++ )
            {
                MatchCollection mc = r.Matches(result);

                string found;
                string searchFor;
                foreach ( Match m in mc )
                {
                    found = m.Groups["data"].Value;
                    searchFor = string.Format("{{{0}}}", found);
                    string replacement = GetValueForTagPathReplacable(found, replicatedSectionIndex);
                    // String.Replace swaps every occurrence of the same placeholder in one step,
                    // so a repeated "{X}" is resolved with one strategy call.
                    result = result.Replace(searchFor, replacement);
                }
            }
            return result;
        }


        /// <summary>
        /// This method processes a Pdf View.
        /// Syntax:  public void ParsePdfView ( int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Action:  This method processes a Pdf View.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        public void ParsePdfView(int replicatedSectionIndex, Dictionary<string, IPicklistDataModel> picklists)
        {
            Trace.ForTagItem("TagItem().ParsePdfView()");

            // A missing value is treated as empty text, so it can still be matched, stored and
            // validated.
            string currentTagData = DataSource.ReadTagData(CurrentTagPath(replicatedSectionIndex)) ?? string.Empty;

            // Raw data is stored before the validity checks, so it is recorded even when a check
            // below ends the parse.
            PersistRawTagData(currentTagData, replicatedSectionIndex);

            // Every check must pass. A check with an empty WhenTagname is skipped rather than
            // treated as a failure.
            foreach ( ITagValidProcess validProcess in ValidProcessCollection )
            {
                if ( true == string.IsNullOrEmpty(validProcess.WhenTagname) )
                {
                    continue;
                }

                // The condition tag path may contain placeholders, which are resolved for the same
                // section as this tag.
                string tagName = this.ProcessTagPathReplacables(validProcess.WhenTagname, replicatedSectionIndex);

                // A missing tag value is checked as an empty string.
                if ( false == validProcess.IsValid(DataSource.ReadTagData(tagName) ?? string.Empty) )
                {
                    Trace.ForTagItem("TagItem().ParsePdfView() - Exiting because ValidProcess kicked us out.");
                    // Leaving here keeps ParseSucceeded unchanged, writes no parse-succeeded tag
                    // and does not clear the destination fields.
                    return;
                }
            }

            // This type bypasses clearing and parsing, so the destination fields keep whatever
            // they already hold. The comparison ignores case under the current culture.
            if ( true == string.Equals(ParseValue.Type, "NotParsedButValid", StringComparison.CurrentCultureIgnoreCase) )
            {
                // Remember that we succeeded even though we didn't parse.
                ParseSucceeded = true;
                ReportFileManager.WriteParseSucceededTag(this, replicatedSectionIndex);

                Trace.ForTagItem("TagItem().ParsePdfView() - Exiting because TypeNotParsedButValid.");
                return;
            }

            // Destination UAD fields are cleared before parsing. A field that the new parse does
            // not write then stays empty instead of keeping a value from an earlier parse.
            ClearDestinationUadFieldsForParse(replicatedSectionIndex);

            // We can proceed with the parse.
            if ( true == "extension".Equals(ParseValue.Type?.ToLower()) )
            {
                ParseSucceeded = ParsePdfViewUsingExtensionMethod(replicatedSectionIndex, picklists);
            }
            else
            {
                ParseSucceeded = ParsePdfViewUsingRegularExpressions(replicatedSectionIndex, currentTagData, picklists);
            }

            // The tag is written on both outcomes. ParseSucceeded is false when nothing matched or
            // no group produced a destination path.
            ReportFileManager.WriteParseSucceededTag(this, replicatedSectionIndex);
            Trace.ForTagItem("TagItem().ParsePdfView() - Exiting.");
        }


        /// <summary>
        /// This method blanks the UAD fields.
        /// Syntax:  private void ClearDestinationUadFieldsForParse ( int replicatedSectionIndex )
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        private void ClearDestinationUadFieldsForParse(int replicatedSectionIndex)
        {
            string path;
            foreach ( IParsePathData parsePathData in ParsePaths.Values )
            {
                // The path is upper-cased before the "\UAD\" test, so the test ignores case. The
                // cleared field is written using the upper-cased path.
                path = ProcessTagPathReplacables(parsePathData.Path, replicatedSectionIndex)
                    .ToUpper();

                // Clear the data, but only for UAD fields that have "ClearUadDataOnParse" set to true.
                if ( false == path.Contains("\\UAD\\") || false == parsePathData.ClearUadDataOnParse )
                {
                    Trace.ForTagItem("TagItem().ClearDestinationUadFieldsForParse() - skipping [{0}]", path);
                    continue;
                }

                Trace.ForTagItem("TagItem().ClearDestinationUadFieldsForParse() - clearing [{0}]", path);
                DataSource.WriteTagData(path, string.Empty);
            }
        }


        /// <summary>
        /// This method parse a Pdf View using regex.
        /// Syntax: private bool ParsePdfViewUsingRegularExpressions (  int replicatedSectionIndex, string currentTagData,
        ///      Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns: True if we succeeded in one or more parses.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="currentTagData">The current tag data.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Boolean regarding successfull parse.</returns>
        private bool ParsePdfViewUsingRegularExpressions(int replicatedSectionIndex, string currentTagData,
                                                         IDictionary<string, IPicklistDataModel> picklists)
        {
            bool didAParseGetData = false;
            Trace.ForTagItem("TagItem().ParsePdfViewUsingRegularExpressions()");

            // Matching ignores case, and '^' and '$' match at each line of multi-line field text.
            Regex r = new Regex(ParseValue.Pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);

            // Only the first match is used; later matches in the same text are ignored.
            Match m = r.Match(currentTagData);
            if ( false == m.Success )
            {
                Trace.ForTagItem("TagItem().ParsePdfViewUsingRegularExpressions() - Exiting - No Match");
                return false;
            }

            string[] groupNames = r.GetGroupNames();
            foreach ( string groupName in groupNames )
            {
                // Group "0" is the whole match and is skipped by name rather than by position.
                // Groups that captured nothing are skipped too, and unnamed groups are looked up
                // by their number as text, such as "1".
                if ( 0 == m.Groups[groupName].Captures.Count || true == groupName.Equals("0") )
                {
                    // Don't assume that this is index 0
                    continue;
                }

                // Captures[0] takes the first capture of a repeated group, whereas Group.Value
                // would return the last one.
                string data = m.Groups[groupName].Captures[0].Value ?? string.Empty;

                // Next statement is common to process both types of capture groups (internal only or external)
                data = GetRegExDataForParsePdfView(replicatedSectionIndex, picklists, groupName, data, out var dataTagPath);

                // An empty path means the group has no destination; it is skipped and does not
                // count as success.
                if ( dataTagPath.Length <= 0 )
                {
                    continue;
                }

                didAParseGetData = true;
                // A group that matched empty text still writes an empty string to its destination
                // and counts as success.
                DataSource.WriteTagData(dataTagPath, data);
            }

            Trace.ForTagItem("TagItem().ParsePdfViewUsingRegularExpressions() - Exiting.");
            return didAParseGetData;
        }


        /// <summary>
        /// This method parse a Pdf View using an Extension method..
        /// Syntax: private bool ParsePdfViewUsingExtensionMethod ( int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns: True if we succeeded on one or more parses.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Boolean regarding successfull parse.</returns>
        private bool ParsePdfViewUsingExtensionMethod(int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists)
        {
            bool didAParseGetData = false;
            Trace.ForTagItem("TagItem().ParsePdfViewUsingExtensionMethod()");

            // CaptureGroups maps each group name to the name of a property on the object the
            // extension method returns.
            foreach ( string groupName in ParseValue.ExtensionParameters.CaptureGroups.Keys )
            {
                // This is the Source Property for the text that was returned.
                string sourceProperty = ParseValue.ExtensionParameters.CaptureGroups[groupName];

                string data = GetExtensionDataForParsePdfView(replicatedSectionIndex, picklists, groupName, sourceProperty,
                    out var dataTagPath);

                if ( dataTagPath.Length <= 0 )
                {
                    continue;
                }

                didAParseGetData = true;
                DataSource.WriteTagData(dataTagPath, data);
            }

            return didAParseGetData;
        }


        /// <summary>
        /// This method gets the data for parse PDF view.  Syntax:  
        /// private string GetExtensionDataForParsePdfView ( int replicatedSectionIndex, 
        /// Dictionary&lt;string, IPicklistDataModel> picklists, string groupName, 
        /// string sourceProperty, out string processedTagPath )
        /// Returns: string.
        /// Action:  This method gets the data for parse PDF view.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="sourceProperty">The source Property.</param>
        /// <param name="processedTagPath">The processed tag path.</param>
        /// <returns>Returns a string that represents the data for parse PDF view.</returns>
        private string GetExtensionDataForParsePdfView(int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists,
                                                       string groupName, string sourceProperty, out string processedTagPath)
        {
            Trace.ForTagItem("TagItem().GetExtensionDataForParsePdfView()");

            return GetDataFromExtensionMethodInterfaces(sourceProperty, groupName, picklists, replicatedSectionIndex,
                out processedTagPath);
        }


        /// <summary>
        /// This method gets the data from the extension method interfaces.
        /// Syntax: private string GetDataFromExtensionMethodInterfaces (  string sourceProperty, string groupName,
        ///      IDictionary&lt;string, IPicklistDataModel> picklists, int replicatedSectionIndex,
        ///      out string tagPath )
        /// Returns: string.
        /// Action:  This method gets the data from the extension method interfaces.
        /// </summary>
        /// <param name="sourceProperty">The source Property.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="tagPath">The tag path.</param>
        /// <returns>Returns a string that is the data.</returns>
        private string GetDataFromExtensionMethodInterfaces(string sourceProperty, string groupName, IDictionary<string, IPicklistDataModel> picklists,
                                                            int replicatedSectionIndex, out string tagPath)
        {
            Trace.ForTagItem("TagItem().GetDataFromExtensionMethodInterfaces()");
            tagPath = string.Empty;
            string result = string.Empty;

            // Each interface overwrites the previous result, so only the last configured
            // interface's value is returned. All of them still run.
            foreach ( string interfaceName in ParseValue.ExtensionParameters.Keys )
            {
                result = GetDataFromExtensionMethodInterfaceAssemblies(interfaceName, sourceProperty, groupName, picklists, replicatedSectionIndex, ref tagPath);
            }

            return result;
        }

        /// <summary>
        /// This method gets the data from the extension method interface assemblies.
        /// Syntax: private string GetDataFromExtensionMethodInterfaceAssemblies (  string interfaceName, string sourceProperty, string groupName,
        ///      IDictionary&lt;string, IPicklistDataModel> picklists, int replicatedSectionIndex, ref string processedTagPath )
        /// Returns: string.
        /// Action:  This method gets the data from the extension method interface assemblies.
        /// </summary>
        /// <param name="interfaceName">Name of the interface.</param>
        /// <param name="sourceProperty">The source Property.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="processedTagPath">The processed tag path.</param>
        /// <returns>Returns a string that is the data.</returns>
        private string GetDataFromExtensionMethodInterfaceAssemblies(string interfaceName, string sourceProperty, string groupName,
                                                                     IDictionary<string, IPicklistDataModel> picklists, int replicatedSectionIndex, ref string processedTagPath)
        {
            Trace.ForTagItem("TagItem().GetDataFromExtensionMethodInterfaceAssemblies()");
            string result = string.Empty;

            foreach ( string assemblyName in ParseValue.ExtensionParameters[interfaceName].Keys )
            {
                result = GetDataFromExtensionMethodInterfaceAssemblyClasses(interfaceName, assemblyName, sourceProperty,
                    groupName, picklists, replicatedSectionIndex, ref processedTagPath);
            }

            return result;
        }

        /// <summary>
        /// This method gets the data from the extension method interface assembly classes.
        /// Syntax: private string GetDataFromExtensionMethodInterfaceAssemblyClasses ( string interfaceName, string assemblyName,
        ///      string sourceProperty, string groupName, IDictionary&lt;string, IPicklistDataModel> picklists,
        ///      int replicatedSectionIndex, ref string tagPath )
        /// Returns: string.
        /// Action:  This method gets the data from the extension method interface assembly classes.
        /// </summary>
        /// <param name="interfaceName">Name of the interface.</param>
        /// <param name="assemblyName">of assembly.</param>
        /// <param name="sourceProperty">The source Property.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="tagPath">The tag path.</param>
        /// <returns>Returns a string that is the data.</returns>
        private string GetDataFromExtensionMethodInterfaceAssemblyClasses(string interfaceName, string assemblyName,
                                                                          string sourceProperty, string groupName, IDictionary<string, IPicklistDataModel> picklists,
                                                                          int replicatedSectionIndex, ref string tagPath)
        {
            Trace.ForTagItem("TagItem().GetDataFromExtensionMethodInterfaceAssemblyClasses()");
            string result = string.Empty;

            // A disabled add-on is not instantiated, and it leaves the result empty for that
            // interface.
            if ( AddonManager.GetAddonItem(interfaceName).Enabled )
            {
                foreach ( string className in ParseValue.ExtensionParameters[interfaceName][assemblyName].Keys )
                {
                    // The class is created anew for every capture group and every method is called
                    // once per group. Any side effects of those methods repeat for each group.
                    var handle = Activator.CreateInstance(assemblyName, className);
                    if ( null == handle )
                    {
                        continue;
                    }

                    var instance = handle.Unwrap();

                    foreach ( string methodName in ParseValue.ExtensionParameters[interfaceName][assemblyName][className].Keys )
                    {
                        // Type.GetMethod(string) finds only public methods, and it throws
                        // AmbiguousMatchException when the name is overloaded.
                        var methodInfo = instance.GetType()
                            .GetMethod(methodName);

                        var parameters = methodInfo.GetParameters();
                        var parametersToPass = new List<object>();
                        foreach ( var parameterInfo in parameters )
                        {
                            // Arguments are matched to the method by parameter name, not by
                            // position, and each is then looked up for the current section index.
                            parametersToPass.Add(
                                GetExtensionParameterValue(interfaceName, assemblyName, className, methodName, parameterInfo, replicatedSectionIndex)
                            );
                        }

                        // The tag path is passed by reference. A later method that maps to no
                        // parse path keeps the path set by an earlier one, while the returned data
                        // is always from the last method.
                        result = GetDataFromExtensionMethod(instance, methodInfo, parametersToPass,
                            sourceProperty, groupName, picklists, replicatedSectionIndex, ref tagPath);
                    }
                }
            }

            return result;
        }


        /// <summary>
        /// This method gets the data from the extension method.
        /// Syntax: private string GetDataFromExtensionMethod ( object theObject, MethodInfo methodInfo, List&lt;object> parametersToPass,
        ///      string sourceProperty, string groupName, IDictionary&lt;string, IPicklistDataModel> picklists,
        ///      int replicatedSectionIndex, ref string tagPath )
        /// Returns: string.
        /// Action:  This method gets the data from the extension method.
        /// </summary>
        /// <param name="theObject">The object.</param>
        /// <param name="methodInfo">The method information.</param>
        /// <param name="parametersToPass">The parameters to pass.</param>
        /// <param name="sourceProperty">The source Property.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="tagPath">The tag path.</param>
        /// <returns>Returns a string that is the data.</returns>
        private string GetDataFromExtensionMethod(object theObject, System.Reflection.MethodInfo methodInfo, List<object> parametersToPass,
                                                  string sourceProperty, string groupName, IDictionary<string, IPicklistDataModel> picklists,
                                                  int replicatedSectionIndex, ref string tagPath)
        {
            Trace.ForTagItem("TagItem().GetDataFromExtensionMethod()");
            string result;
            try
            {
                // MethodInfo.Invoke wraps any exception thrown by the extension in a
                // TargetInvocationException.
                object myResult = methodInfo.Invoke(theObject, parametersToPass.ToArray());

                Type resultType = myResult.GetType();

                System.Reflection.PropertyInfo property = resultType.GetProperty(sourceProperty);
                result = property.GetValue(myResult, null)
                    .ToString();

                // When the group has no parse path, the property value is returned without
                // picklist expansion, and the tag path is left as it was.
                if ( ParsePaths.ContainsKey(groupName) )
                {
                    IParsePathData item = ParsePaths[groupName];
                    string picklistName = ParsePaths[groupName].PicklistName;
                    result = GetExpandedDataFromPicklist(picklists, picklistName, result,
                        ProcessTagPathReplacables(item.PicklistOtherDataPath, replicatedSectionIndex), DataSource);
                    tagPath = ProcessTagPathReplacables(item.Path, replicatedSectionIndex);
                }
            }
            catch ( Exception ex )
            {
                System.Diagnostics.Trace.WriteLine(ex);
                // Rethrowing ends ParsePdfView before the parse-succeeded tag is written. The
                // destination UAD fields have already been cleared by then.
                throw;
            }
            return result;
        }


        /// <summary>
        /// This method gets the extension parameter value.
        /// Syntax: private object GetExtensionParameterValue (  string interfaceName, string assemblyName, string className, 
        ///      string methodName, ParameterInfo parameterInfo, int replicatedSectionIndex )
        /// Returns: object.
        /// Action:  This method gets the extension parameter value.
        /// </summary>
        /// <param name="interfaceName">Name of the interface.</param>
        /// <param name="assemblyName">of assembly.</param>
        /// <param name="className">of class.</param>
        /// <param name="methodName">The method Name.</param>
        /// <param name="parameterInfo">The parameter information.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <returns>Returns an object that represents the extension parameter value.</returns>
        private object GetExtensionParameterValue(string interfaceName, string assemblyName, string className, string methodName,
                                                  System.Reflection.ParameterInfo parameterInfo, int replicatedSectionIndex)
        {
            Trace.ForTagItem("TagItem().GetExtensionParameterValue()");

            var assemblyToPass = ParseValue.ExtensionParameters[interfaceName];
            var classToPass = assemblyToPass[assemblyName];
            var methodToPass = classToPass[className];
            var parameterToPass = methodToPass[methodName];
            var replicatedSectionIndexToPass = parameterToPass[parameterInfo.Name];
            // The configured value is looked up by interface, assembly, class, method, parameter
            // name and finally section index. Each level must hold an entry for this call.
            object result = replicatedSectionIndexToPass[replicatedSectionIndex];

            // A bool parameter is parsed from the configured text regardless of case. Text that
            // does not parse gives false, so "TRUE" becomes true and "yes" becomes false.
            if ( typeof(bool) == parameterInfo.ParameterType )
            {
                if ( false ==
                     bool.TryParse(ParseValue.ExtensionParameters[interfaceName][assemblyName][className][methodName]
                         [parameterInfo.Name][replicatedSectionIndex].ToLower(), out bool setResult) )
                {
                    setResult = false;
                }

                result = setResult;
            }

            // Parameters of other types receive the configured value unchanged, so the method must
            // accept that value's type.
            return result;
        }


        /// <summary>
        /// Syntax:  private string GetRegExDataForParsePdfView ( int replicatedSectionIndex, 
        ///      Dictionary&lt;string, IPicklistDataModel> picklists, string groupName, 
        ///      string data, out string processedTagPath )
        /// Returns: string.
        /// Action:  This method gets the data for parse Pdf view.
        /// </summary>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="groupName">The group Name.</param>
        /// <param name="data">The data.</param>
        /// <param name="processedTagPath">The processed tag path.</param>
        /// <returns>Returns a string that is the data.</returns>
        private string GetRegExDataForParsePdfView(int replicatedSectionIndex,
                                                   IDictionary<string, IPicklistDataModel> picklists, string groupName, string data,
                                                   out string processedTagPath)
        {
            Trace.ForTagItem("TagItem().GetRegExDataForParsePdfView()");

            // The group name decides the destination in this order. "this" writes back to this
            // tag, a parse path key writes to that path, and any other name is resolved through
            // the parse value replacables.
            if ( 0 == string.Compare(CurrentTagMoniker, groupName, true) )
            {
                // Data written back to the tag itself is not passed through a picklist.
                processedTagPath = CurrentTagPath(replicatedSectionIndex);
            }
            else if ( ParsePaths.ContainsKey(groupName) )
            {
                IParsePathData item = ParsePaths[groupName];
                string picklistName = ParsePaths[groupName].PicklistName;
                data = GetExpandedDataFromPicklist(picklists, picklistName, data,
                    ProcessTagPathReplacables(item.PicklistOtherDataPath, replicatedSectionIndex), DataSource);
                processedTagPath = ProcessTagPathReplacables(item.Path, replicatedSectionIndex);
            }
            else
            {
                data = ProcessPdfViewReplacable(groupName, replicatedSectionIndex, picklists, data,
                    out processedTagPath);
            }

            return data;
        }


        /// <summary>
        /// Syntax:  private string ProcessPdfViewReplacable ( string groupName, int replicatedSectionIndex, 
        ///      Dictionary&lt;string, IPicklistDataModel> picklists, string data, 
        ///      out string processedTagPath )
        /// Returns: string.
        /// Action:  This method processes a PDF view replacable type data.
        /// </summary>
        /// <param name="groupName">The group Name.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="data">The data.</param>
        /// <param name="processedTagPath">The processed tag path.</param>
        /// <returns>Returns a string that is the processed PDF.</returns>
        private string ProcessPdfViewReplacable(string groupName, int replicatedSectionIndex,
                                                IDictionary<string, IPicklistDataModel> picklists, string data, out string processedTagPath)
        {
            Trace.ForTagItem("TagItem().ProcessPdfViewReplacable()");

            string result = data;
            string processedPath = string.Empty;

            if ( ParseValue.ReplacableValues.ContainsKey(groupName) )
            {
                // Every result key is evaluated, but only the last one's data and path survive
                // this loop. Picklist writes made by the earlier ones still take place.
                foreach ( string resultKey in ParseValue.ReplacableValues[groupName].Keys )
                {
                    IReplacableData currentReplacableData = ParseValue.ReplacableValues[groupName][resultKey];
                    // For example, with ValueToFind "Yes", IfMatchResult "Y" and IfNotMatchResult
                    // "N", the data "yes" gives "Y" and any other data gives "N".
                    result = currentReplacableData.IfNotMatchResult;
                    if ( 0 == string.Compare(currentReplacableData.ValueToFind, data, true) &&
                         null != currentReplacableData.IfMatchResult )
                    {
                        result = currentReplacableData.IfMatchResult;
                    }

                    // The chosen text is routed as though it had been captured by the group named
                    // resultKey. That can recurse into further replacables, so the keys must not
                    // form a cycle.
                    result = GetRegExDataForParsePdfView(replicatedSectionIndex, picklists, resultKey, result,
                        out processedTagPath);
                    processedPath = processedTagPath;
                }
            }

            data = result;
            // When the group has no replacables, the path stays empty and the caller skips the
            // group.
            processedTagPath = ProcessTagPathReplacables(processedPath, replicatedSectionIndex);
            return data;
        }


        /// <summary>
        /// This method gets the expanded data from a picklist.
        /// Syntax: private static string GetExpandedDataFromPicklist ( IDictionary&lt;string, IPicklistDataModel> picklists, 
        ///      string picklistName, string data, string picklistOtherPath, IReportDataSource dataSource )
        /// Returns: string.
        /// Action:  This method gets the expanded data from a picklist.
        /// </summary>
        /// <param name="picklists">The picklists.</param>
        /// <param name="picklistName">Name of the picklist.</param>
        /// <param name="data">The data.</param>
        /// <param name="picklistOtherPath">The picklist other path.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>Returns a string that is the processed PDF.</returns>
        private static string GetExpandedDataFromPicklist(IDictionary<string, IPicklistDataModel> picklists,
                                                          string picklistName, string data, string picklistOtherPath, IReportDataSource dataSource)
        {
            Trace.ForTagItem("TagItem().GetExpandedDataFromPicklist()");

            string result = data;
            // Without a picklist name the data passes through unchanged.
            if ( true == string.IsNullOrEmpty(picklistName) )
            {
                return result;
            }

            // The named picklist must be present. A missing key throws KeyNotFoundException, which
            // the catch below does not handle.
            IPicklistDataModel picklistDataModel = picklists[picklistName];
            try
            {
                // The result is cleared before the lookup. An ApplicationException from the lookup
                // therefore returns an empty string, not the typed data.
                result = string.Empty;
                string expandedEntry = picklistDataModel.LookupExpandedEntry(data);
                // Typed text that is not in an expanded-lookup picklist is kept in the "other"
                // field, while the returned value is the picklist's not-found result.
                if ( PicklistLookupContent.Optional.Equals(picklistDataModel.Lookup) &&
                     picklistDataModel.NotFoundResult == expandedEntry && 0 < picklistOtherPath.Length )
                {
                    dataSource.WriteTagData(picklistOtherPath, data);
                }

                result = expandedEntry;
            }
            catch ( ApplicationException ex )
            {
                System.Diagnostics.Trace.WriteLine(ex, string.Format(@"Data: ""{0}""  Picklist Name: ""{1}"".", data, picklistName));
            }

            return result;
        }


        /// <summary>
        /// This method gets the abbreviated data from a picklist.
        /// Syntax: private static string GetAbbreviatedDataFromPicklist ( IDictionary&lt;string, IPicklistDataModel> picklists, 
        ///      string picklistName, string data, string picklistOtherPath, IReportDataSource dataSource )
        /// Returns: string.
        /// Action:  This method gets the abbreviated data from a picklist.
        /// </summary>
        /// <param name="picklists">The picklists.</param>
        /// <param name="picklistName">Name of the picklist.</param>
        /// <param name="data">The data.</param>
        /// <param name="picklistOtherPath">The picklist other path.</param>
        /// <param name="dataSource">The data source.</param>
        /// <returns>Returns a string that is the processed PDF.</returns>
        private static string GetAbbreviatedDataFromPicklist(IDictionary<string, IPicklistDataModel> picklists,
                                                             string picklistName, string data, string picklistOtherPath, IReportDataSource dataSource)
        {
            Trace.ForTagItem("TagItem().GetAbbreviatedDataFromPicklist()");

            string result = data;
            if ( true == string.IsNullOrEmpty(picklistName) )
            {
                return result;
            }

            // The named picklist must be present, just as it must be for expansion.
            IPicklistDataModel picklistDataModel = picklists[picklistName];
            try
            {
                // Unlike expansion, an ApplicationException here returns the original data,
                // because the result is not cleared first.
                result = picklistDataModel.LookupAbbreviatedEntry(data);
                if ( PicklistLookupContent.Optional.Equals(picklistDataModel.Lookup) &&
                     picklistDataModel.NotFoundResult == result && 0 < picklistOtherPath.Length )
                {
                    // This reads back the text that expansion stored in the "other" field, so
                    // unlisted values are shown as the user typed them.
                    result = dataSource.ReadTagData(picklistOtherPath) ?? string.Empty;
                }
            }
            catch ( ApplicationException ex )
            {
                System.Diagnostics.Trace.WriteLine(ex, string.Format(@"Data: ""{0}""  Picklist Name: ""{1}"".", data, picklistName));
            }

            return result;
        }


        /// <summary>
        /// This method persists the raw tag data.
        /// Syntax:  private void PersistRawTagData ( string currentTagData, int replicatedSectionIndex )
        /// Action:  This method persists the raw tag data.
        /// </summary>
        /// <param name="currentTagData">The current tag data.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        private void PersistRawTagData(string currentTagData, int replicatedSectionIndex)
        {
            Trace.ForTagItem("TagItem().PersistRawTagData()");

            // Raw data is stored only when a raw path is configured.
            if ( true == string.IsNullOrEmpty(RawPath) )
            {
                return;
            }

            // Store the Xml Path
            string xmlPath = ProcessTagPathReplacables(RawPath, replicatedSectionIndex);
            DataSource.WriteTagData(xmlPath, currentTagData);
        }


        /// <summary>
        /// This method gets the value for Tag Path.
        /// Syntax:  private string GetValueForTagPathReplacable ( string replacable )
        /// Returns: string.
        /// Action:  This method gets the value for Tag Path.
        /// </summary>
        /// <param name="replacable">The replacable.</param>
        /// <returns>Returns a string that is the value for Tag Path.</returns>
        private string GetValueForTagPathReplacable(string replacable)
        {
            int replicatedSectionIndex = -1;
            string newReplacable = replacable;
            // A trailing numeric part after the last underscore becomes the section index. For
            // example, "Comps_3" gives ("Comps", 3) and "A_B_2" gives ("A_B", 2). "Comps_A" stays
            // whole with index -1.
            string[] tokens = replacable.Split("_".ToCharArray());
            if ( 1 < tokens.Length )
            {
                if ( true == int.TryParse(tokens[tokens.Length - 1], out int num) )
                {
                    replicatedSectionIndex = num;
                    newReplacable = newReplacable.Substring(0, newReplacable.LastIndexOf("_"));
                }
            }

            return GetValueForTagPathReplacable(newReplacable, replicatedSectionIndex);
        }


        /// <summary>
        /// This method gets the value for Tag Path.
        /// Syntax:  private string GetValueForTagPathReplacable ( string replacable, int replicatedSectionIndex )
        /// Returns: string.
        /// Action:  This method gets the value for Tag Path.
        /// </summary>
        /// <param name="replacable">The replacable.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <returns>Returns a string that is the value for Tag Path.</returns>
        private string GetValueForTagPathReplacable(string replacable, int replicatedSectionIndex)
        {
            // A new strategy is built on every call from the current FormName and Group, so
            // changes to Group take effect immediately.
            TagItemReplacableStrategy strategy = new TagItemReplacableStrategy(FormName, Group.ToString());
            return strategy.Render(replacable, replicatedSectionIndex);
        }


        /// <summary>
        /// This method gets the PDF view replacable dictionary.  Syntax:  
        /// private Dictionary&lt;string, string> GetPdfViewReplacableDictionary ( string pdfViewTemplate, int replicatedSectionIndex,
        ///      Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns: string.
        /// Action:  This method gets the PDF view replacable dictionary.
        /// </summary>
        /// <param name="pdfViewTemplate">The PDF view template.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Returns a string that is the list of replacable dictionaries.</returns>
        private Dictionary<string, string> GetPdfViewReplacableDictionary(string pdfViewTemplate, int replicatedSectionIndex,
                                                                          IDictionary<string, IPicklistDataModel> picklists)
        {
            Trace.ForTagItem("TagItem().GetPdfViewReplacableDictionary()");

            var replacableDict = new Dictionary<string, string>();
            // Unlike the tag path pattern, this one excludes ';' inside the braces and allows one
            // ';' after each placeholder. A template such as "{A};{B}" therefore forms a single
            // match holding both captures.
            var regex = new Regex(@"(?:\{(?<data>[^\{\};]*)\}(?:;)?)+");
            MatchCollection matches = regex.Matches(pdfViewTemplate);

            foreach ( Match match in matches )
            {
                foreach ( Capture capture in match.Groups["data"]
                    .Captures )
                {
                    // Every capture of the repeated group is visited, not just the last one. A
                    // placeholder that appears more than once is looked up only the first time,
                    // because String.Replace swaps every occurrence of it.
                    if ( true == replacableDict.ContainsKey(capture.Value) )
                    {
                        continue;
                    }

                    replacableDict = PopulatePdfViewReplacableDictionaryForKey(capture.Value, replicatedSectionIndex, picklists, replacableDict);
                }
            }

            return replacableDict;
        }

        /// <summary>
        /// Syntax:  private Dictionary&lt;string, string> PopulatePdfViewReplacableDictionaryForKey ( string key, int replicatedSectionIndex, 
        ///      Dictionary&lt;string, IPicklistDataModel> picklists, Dictionary&lt;string, string> 
        ///      replacableDict )
        /// Returns: Returns the replacable dictionary.
        /// Action:  This method populates the Pdf view replacable dictionary for the key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableDict">The replacable dict.</param>
        /// <returns>Returns the Pdf view replacable dictionary for the key.</returns>
        private Dictionary<string, string> PopulatePdfViewReplacableDictionaryForKey(string key, int replicatedSectionIndex,
                                                                                     IDictionary<string, IPicklistDataModel> picklists, Dictionary<string, string> replacableDict)
        {
            Trace.ForTagItem("TagItem().PopulatePdfViewReplacableDictionaryForKey()");

            if ( 0 == string.Compare(CurrentTagMoniker, key, true) )
            {
                // The value is stored under the lower-case moniker, and String.Replace is
                // case-sensitive. The template must spell it "{this}" for the substitution to
                // happen, even though the comparison above ignores case.
                replacableDict.Add(CurrentTagMoniker, DataSource.ReadTagData(CurrentTagPath(replicatedSectionIndex)) ?? string.Empty);
            }
            else if ( ParsePaths.ContainsKey(key) )
            {
                // The stored UAD value is abbreviated through the picklist for display, which is
                // the reverse of the expansion applied when parsing.
                string parsePath = ProcessTagPathReplacables(ParsePaths[key].Path, replicatedSectionIndex);
                string contents = DataSource.ReadTagData(parsePath) ?? string.Empty;
                string result = GetAbbreviatedDataFromPicklist(picklists, ParsePaths[key].PicklistName, contents,
                    ProcessTagPathReplacables(ParsePaths[key].PicklistOtherDataPath, replicatedSectionIndex), DataSource);
                replacableDict.Add(key, result);
            }
            else
            {
                replacableDict = ProcessPdfViewInternallyReplacableValues(key, replicatedSectionIndex, picklists, replacableDict);
            }
            return replacableDict;
        }


        /// <summary>
        /// This method processes the internal Pdf view replacable values.
        /// Syntax: private Dictionary&lt;string, string> ProcessPdfViewInternallyReplacableValues (  string key, int replicatedSectionIndex,
        ///      Dictionary&lt;string, IPicklistDataModel> picklists,  Dictionary&lt;string, string> replacableDict )
        /// Returns: Returns the replacable dictionary.
        /// Action:  This method processes the internal Pdf view replacable values.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableDict">The replacable dict.</param>
        /// <returns>Returns the Pdf view replacable dictionary for the key.</returns>
        private Dictionary<string, string> ProcessPdfViewInternallyReplacableValues(string key, int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists,  Dictionary<string, string> replacableDict)
        {
            Trace.ForTagItem("TagItem().ProcessPdfViewInternallyReplacableValues()");

            // A template key that is neither "this", nor a parse path, nor a replacable in either
            // set stops the whole PDF view with this exception.
            if ( false == ParseValue.ReplacableValues.ContainsKey(key) && false == PdfViewTemplate.ReplacableValues.ContainsKey(key) )
            {
                throw new ApplicationException(string.Format("key: \"{0}\". not found", key));
            }

            // Parse value replacables are added before PDF view ones. Across both sets a key may
            // yield at most one non-null value; a second Add for the same key throws
            // ArgumentException.
            this.AddParseValueReplacablesToReplacableDictionary(key, replicatedSectionIndex, picklists, ref replacableDict);
            this.AddPdfViewReplacablesToReplacableDictionary(key, replicatedSectionIndex, picklists, ref replacableDict);

            return replacableDict;
        }

        /// <summary>
        /// Syntax:  private void AddPdfViewReplacablesToReplacableDictionary ( string key,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists, 
        ///      ref Dictionary&lt;string, string> replacableDict )
        /// Action:  This method adds the Pdf view replacables to the replacable dictionary.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableDict">The reference replacable dictionary.</param>
        private void AddPdfViewReplacablesToReplacableDictionary(string key, int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists, ref Dictionary<string, string> replacableDict)
        {
            Trace.ForTagItem("TagItem().AddPdfViewReplacablesToReplacableDictionary()");

            // Keys that exist only in the parse value replacables are left to the other method.
            if ( false == PdfViewTemplate.ReplacableValues.ContainsKey(key) )
            {
                return;
            }

            foreach ( string replacableValueKey in PdfViewTemplate.ReplacableValues[key].Keys )
            {
                string value = this.GetPdfViewReplacableValueFromPdfViewTemplateReplacableValues(key, 
                    replicatedSectionIndex, picklists, replacableValueKey);

                if ( null != value )
                {
                    // Only the first non-null value can be added; any later entry of the same key
                    // that also yields a value makes Add throw.
                    replacableDict.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Syntax:  private void AddParseValueReplacablesToReplacableDictionary ( string key,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists, 
        ///      ref Dictionary&lt;string, string> replacableDict )
        /// Action:  This method adds the parse value replacables to the replacable
        /// dictionary.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableDict">The reference replacable dictionary.</param>
        private void AddParseValueReplacablesToReplacableDictionary(string key, int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists, ref Dictionary<string, string> replacableDict)
        {
            Trace.ForTagItem("TagItem().AddParseValueReplacablesToReplacableDictionary()");

            // Keys that exist only in the PDF view replacables are left to the other method.
            if ( false == ParseValue.ReplacableValues.ContainsKey(key) )
            {
                return;
            }

            foreach ( string replacableValueKey in ParseValue.ReplacableValues[key].Keys )
            {
                string value = this.GetPdfViewReplacableValueFromParseValueReplacableValues(key, replicatedSectionIndex, picklists, replacableValueKey);
                if ( null != value )
                {
                    replacableDict.Add(key, value);
                }
            }
        }

        /// <summary>
        /// Syntax:  private string GetPdfViewReplacableValueFromPdfViewTemplateReplacableValues ( string key,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists,
        ///      string replacableValueKey )
        /// Returns: Returns the Pdf view replacable value.
        /// Action:  This method gets the Pdf view replacable value from the Pdf view
        /// template replacable values.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableValueKey">The replacable value key.</param>
        /// <returns>Returns a string that is the PDF view.</returns>
        private string GetPdfViewReplacableValueFromPdfViewTemplateReplacableValues(string key,
            int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists, 
            string replacableValueKey)
        {
            Trace.ForTagItem("TagItem().GetPdfViewReplacableValueFromPdfViewTemplateReplacableValues()");

            IReplacableData replacableData = PdfViewTemplate.ReplacableValues[key][replacableValueKey];
            string ifMatchTemplate = replacableData.IfMatchResult;
            string ifNotMatchTemplate = replacableData.IfNotMatchResult;
            string valueToSearch = GetParsePathsResult(replacableData, replicatedSectionIndex, picklists);
            // When ValueToFind names another replacable in the same set, the search value becomes
            // ValueToFind itself. The comparison in GetReplacableValueResult then always matches,
            // so IfMatchResult is chosen.
            if ( PdfViewTemplate.ReplacableValues.ContainsKey(replacableData.ValueToFind) )
            {
                valueToSearch = GetReplacableDataResult(replacableData, replicatedSectionIndex, picklists);
            }

            // A null search value means the source group is not a parse path and ValueToFind is
            // not a key. The caller then adds nothing for this entry.
            string result = null != valueToSearch
                       ? GetReplacableValueResult(replacableData, replicatedSectionIndex, picklists, valueToSearch)
                       : valueToSearch;
            replacableData.IfMatchResult = ifMatchTemplate;
            replacableData.IfNotMatchResult = ifNotMatchTemplate;
            return result;
        }

        /// <summary>
        /// Syntax:  private string GetPdfViewReplacableValueFromParseValueReplacableValues ( string key,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists,
        ///      string replacableValueKey )
        /// Returns: Returns the Pdf view replacable value.
        /// Action:  This method gets the Pdf view replacable value from the parse value
        /// replacable values.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="replacableValueKey">The replacable value key.</param>
        /// <returns>Returns a string that is the PDF view.</returns>
        private string GetPdfViewReplacableValueFromParseValueReplacableValues(string key,
            int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists, 
            string replacableValueKey)
        {
            Trace.ForTagItem("TagItem().GetPdfViewReplacableValueFromParseValueReplacableValues()");

            IReplacableData replacableData = ParseValue.ReplacableValues[key][replacableValueKey];
            string ifMatchTemplate = replacableData.IfMatchResult;
            string ifNotMatchTemplate = replacableData.IfNotMatchResult;
            string valueToSearch = GetParsePathsResult(replacableData, replicatedSectionIndex, picklists);
            if ( ParseValue.ReplacableValues.ContainsKey(replacableData.ValueToFind) )
            {
                valueToSearch = GetReplacableDataResult(replacableData, replicatedSectionIndex, picklists);
            }

            string result = null != valueToSearch
                       ? GetReplacableValueResult(replacableData, replicatedSectionIndex, picklists, valueToSearch)
                       : valueToSearch;
            replacableData.IfMatchResult = ifMatchTemplate;
            replacableData.IfNotMatchResult = ifNotMatchTemplate;
            return result;
        }

        /// <summary>
        /// Syntax:  private string GetParsePathsResult ( IReplacableData currentReplacableData, 
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns: Returns the value to search.
        /// Action:  This method gets the tag's result.
        /// </summary>
        /// <param name="currentReplacableData">The current replacable data.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Returns a string that is the tag result.</returns>
        private string GetParsePathsResult(IReplacableData currentReplacableData,
            int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists)
        {
            // Null means the source group is not a parse path, as opposed to an empty stored
            // value.
            string valueToSearch = null;

            if ( ParsePaths.ContainsKey(currentReplacableData.SourceGroup) )
            {
                string parsePathsPath = ParsePaths[currentReplacableData.SourceGroup].Path;
                // A missing stored value is treated as empty, so it can still be compared and
                // abbreviated.
                valueToSearch =
                    DataSource.ReadTagData(ProcessTagPathReplacables(parsePathsPath, replicatedSectionIndex)) ?? string.Empty;

                string pickListName = ParsePaths[currentReplacableData.SourceGroup].PicklistName;
                valueToSearch = GetAbbreviatedDataFromPicklist(picklists, pickListName, valueToSearch,
                    ProcessTagPathReplacables(ParsePaths[currentReplacableData.SourceGroup].PicklistOtherDataPath, replicatedSectionIndex),
                    DataSource);
            }

            return valueToSearch;
        }

        /// <summary>
        /// Syntax:  private string GetReplacableDataResult ( IReplacableData currentReplacableData,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists )
        /// Returns: Returns the buffered string.
        /// Action:  This method gets the tag's replacable data result.
        /// </summary>
        /// <param name="currentReplacableData">The current replacable data.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <returns>Returns a string that is the data to search.</returns>
        private string GetReplacableDataResult(IReplacableData currentReplacableData,
            int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists)
        {
            // Update the match and not match results with the new values (Pdf View).
            currentReplacableData.IfMatchResult = GetPdfView(currentReplacableData.IfMatchResult, replicatedSectionIndex, picklists);
            // Both assignments are undone by the caller once the value is chosen, so a later render
            // of the same entry starts from the original template text.
            currentReplacableData.IfNotMatchResult = GetPdfView(currentReplacableData.IfNotMatchResult, replicatedSectionIndex, picklists);
            return currentReplacableData.ValueToFind;
        }

        /// <summary>
        /// Syntax: private string GetReplacableValueResult ( IReplacableData currentReplacableData,
        ///      int replicatedSectionIndex, Dictionary&lt;string, IPicklistDataModel> picklists,
        ///      string valueToSearch )
        /// Returns: Returns the value to search.
        /// Action:  This method gets the replacable value result.
        /// </summary>
        /// <param name="currentReplacableData">The current replacable data.</param>
        /// <param name="replicatedSectionIndex">The replicated section index.</param>
        /// <param name="picklists">The picklists.</param>
        /// <param name="valueToSearch">The buffer.</param>
        /// <returns>Returns a string value.</returns>
        private string GetReplacableValueResult(IReplacableData currentReplacableData,
            int replicatedSectionIndex, IDictionary<string, IPicklistDataModel> picklists, 
            string valueToSearch)
        {
            Trace.ForTagItem("TagItem().GetReplacableValueResult()");

            bool found = false;

            // The comparison ignores case. For example, a stored value of "y" against a
            // ValueToFind of "Y" takes the match branch.
            if ( 0 == string.Compare(valueToSearch, currentReplacableData.ValueToFind, true) )
            {
                // When the values match but IfMatchResult is null, the result is null; there is no
                // fallback to IfNotMatchResult.
                if ( null != currentReplacableData.IfMatchResult )
                {
                    valueToSearch = currentReplacableData.IfMatchResult;
                    found = true;
                }
            }
            else if ( null != currentReplacableData.IfNotMatchResult )
            {
                valueToSearch = currentReplacableData.IfNotMatchResult;
                found = true;
            }

            // The chosen text is rendered again as a template, so it may hold its own
            // placeholders. Replacables that refer to each other in a cycle would recurse without
            // end.
            return found ? GetPdfView(valueToSearch, replicatedSectionIndex, picklists) : null;
        }

        #endregion
    }
}
