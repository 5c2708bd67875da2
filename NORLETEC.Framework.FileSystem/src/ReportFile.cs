/*
 * Gives typed access to a report file held as a compound file: INI wrappers, an analysis summary,
 * a font table and individual data tags. INI wrappers are created on first request and kept in the
 * base class's INI dictionary under their path, while the analysis summary and font table are
 * cached in fields after they are first built. Tag readers and writers check the RapidFileClass
 * object and file handle, turn a string or descriptor into an ITagNameDescriptor, then call
 * RapidFileClass or the base stream methods. ReadTagInfo combines these to fetch the parts a
 * caller asks for.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.ComponentModel;

using NORLETEC.Framework;
using NORLETEC.Framework.InteropServices;
using NORLETEC.Framework.Tags;


namespace NORLETEC.Framework.FileSystem
{
    public class ReportFile : CompoundFile, IReportFile
    {
        /// <summary>
        /// {0} is the last rule file description from the config INI and {1} a counter name or tag
        /// name. With description "RULES", the error counter lives at
        /// \ANALYSIS\RULES\RM_ERROR_COUNT and the results for tag NAME at
        /// \ANALYSIS\RULES\ERRORS2\NAME.
        /// </summary>
        private const string AnalysisResultInfoTempl = @"\ANALYSIS\{0}\{1}";
        private const string AnalysisResultTagTempl = @"\ANALYSIS\{0}\ERRORS2\{1}";

        /// <summary>
        /// Built once by BuildFontInfo and then reused for the life of this object.
        /// </summary>
        private IFontInfo _fontInfo;

        #region public constructors
        /// <summary>
        /// All three constructors leave setup to CompoundFile; the two-argument form passes the
        /// open mode through unchanged.
        /// </summary>
        public ReportFile()
            : base()
        {
        }

        public ReportFile(string filename)
            : base(filename)
        {
        }

        public ReportFile(string filename, LegacyOpenFlags mode)
            : base(filename, mode)
        {
        }
        #endregion

        #region IniFile access by type
        [Category("Report File")]
        public IConfigIniFile DefaultConfigIniFile
        {
            get
            {
                IConfigIniFile configIniFile = null;
                // The wrapper is looked up by its stream path first, so every caller shares one
                // instance; only on a miss is a new one built. If the stored object does not
                // implement IConfigIniFile, the as-cast gives null.
                if (this.IniDictHasFile(@"\CONFIGURATION\CONFIG.INI"))
                {
                    // get it from the stored list
                    configIniFile = this.GetIniInDict(@"\CONFIGURATION\CONFIG.INI") as IConfigIniFile;
                }
                else
                {
                    // need to create one
                    ConfigIniFile cif = new ConfigIniFile(this);
                    // Registering the new wrapper before returning is what lets later calls find
                    // the cached instance.
                    this.AddToIniDict(@"\CONFIGURATION\CONFIG.INI", cif);
                    configIniFile = cif;
                }
                return configIniFile;
            }
        }

        [Category("Report File")]
        public IOptionsIniFile OptionsIniFile
        {
            get
            {
                IOptionsIniFile optionsIniFile = null;
                // Same get-or-create pattern as DefaultConfigIniFile, keyed on the options INI
                // path.
                if (this.IniDictHasFile(@"\CONFIGURATION\OPTIONS.INI"))
                {
                    // get it from the stored list
                    optionsIniFile = this.GetIniInDict(@"\CONFIGURATION\OPTIONS.INI") as IOptionsIniFile;
                }
                else
                {
                    // need to create one
                    OptionsIniFile oif = new OptionsIniFile(this);
                    this.AddToIniDict(@"\CONFIGURATION\OPTIONS.INI", oif);
                    optionsIniFile = oif;
                }
                return optionsIniFile;
            }
        }

        [Category("Report File")]
        public IPrePopIniFile PrePopIniFile
        {
            get
            {
                IPrePopIniFile prePopIniFile = null;
                // Same pattern again; the key equals PrePopIniFile.IniFileName.
                if (this.IniDictHasFile(@"\CONFIGURATION\PREPOP.INI"))
                {
                    // get it from the stored list
                    prePopIniFile = this.GetIniInDict(@"\CONFIGURATION\PREPOP.INI") as IPrePopIniFile;
                }
                else
                {
                    // need to create one
                    PrePopIniFile pif = new PrePopIniFile(this);
                    this.AddToIniDict(@"\CONFIGURATION\PREPOP.INI", pif);
                    prePopIniFile = pif;
                }
                return prePopIniFile;
            }
        }
        #endregion

        #region analysis result data accessors
        /// <summary>
        /// Each counter path is rebuilt on every read from the config INI's current last rule file
        /// description, so it follows that value when it changes.
        /// </summary>
        [Category("Report File")]
        private string AnalysisErrorCountTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_ERROR_COUNT
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_ERROR_COUNT"); }
        }

        [Category("Report File")]
        private string AnalysisWarningCountTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_WARNING_COUNT
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_WARNING_COUNT"); }
        }

        [Category("Report File")]
        private string AnalysisInfoCountTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_INFORMATION_COUNT
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_INFORMATION_COUNT"); }
        }

        [Category("Report File")]
        private string AnalysisCustomCountTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_CUSTOM_MESSAGE_COUNT
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_CUSTOM_MESSAGE_COUNT"); }
        }

        [Category("Report File")]
        private string AnalysisResponsesAckCountTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_RESPONSE_ACK_MESSAGE_COUNT
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_RESPONSE_ACK_MESSAGE_COUNT"); }
        }

        [Category("Report File")]
        private string AnalysisPassedYesTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_PASSED_YES_X
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_PASSED_YES_X"); }
        }

        [Category("Report File")]
        private string AnalysisPassedNoTagName
        {
            // \\ANALYSIS\\<RULEFILE>\\RM_PASSED_NO_X
            get { return String.Format(AnalysisResultInfoTempl, DefaultConfigIniFile.LastRuleFileDescription, "RM_PASSED_NO_X"); }
        }

        /// <summary>
        /// Filled on the first AnalysisInfo access and never refreshed, so counters written later
        /// are not seen through this object.
        /// </summary>
        private AnalysisInfo _AnalysisInfo;

        [Category("Report File")]
        public IAnalysisInfo AnalysisInfo
        {
            get
            {
                if (_AnalysisInfo == null)
                {
                    _AnalysisInfo = new AnalysisInfo(this);
                    // The rule file name and description come from the config INI; the description
                    // also selects the folder every counter tag below is read from.
                    _AnalysisInfo.LastRuleFile = this.DefaultConfigIniFile.LastRuleFile;
                    _AnalysisInfo.LastRuleFileDescription = this.DefaultConfigIniFile.LastRuleFileDescription;

                    int errorCount = -1;
                    // Int32.TryParse writes 0 to its out argument when it fails, so a missing or
                    // non-numeric counter tag yields 0, not the -1 set just above; the same holds
                    // for each counter that follows.
                    Int32.TryParse(ReadTagData(AnalysisErrorCountTagName), out errorCount);
                    _AnalysisInfo.ErrorCount = errorCount;

                    int warningCount = -1;
                    Int32.TryParse(ReadTagData(AnalysisWarningCountTagName), out warningCount);
                    _AnalysisInfo.WarningCount = warningCount;

                    int infoCount = -1;
                    Int32.TryParse(ReadTagData(AnalysisInfoCountTagName), out infoCount);
                    _AnalysisInfo.InfoCount = infoCount;

                    int customCount = -1;
                    Int32.TryParse(ReadTagData(AnalysisCustomCountTagName), out customCount);
                    _AnalysisInfo.CustomCount = customCount;

                    int responsesAcknowledgedCount = -1;
                    Int32.TryParse(ReadTagData(AnalysisResponsesAckCountTagName), out responsesAcknowledgedCount);
                    _AnalysisInfo.ResponsesAcknowledgedCount = responsesAcknowledgedCount;

                    // The passed flags depend only on whether the tag holds any text; its content
                    // is not inspected, so a stored "0" still counts as passed.
                    _AnalysisInfo.PassedYes = ReadTagData(AnalysisPassedYesTagName).Length > 0;
                    _AnalysisInfo.PassedNo = ReadTagData(AnalysisPassedNoTagName).Length > 0;
                }
                return _AnalysisInfo;
            }
        }
        #endregion

        #region IFontInfo functionality
        [Category("Report File")]
        public IFontInfo FontInfo
        {
            get
            {
                // Builds the font table on the first call; later calls return at once because the
                // field is already set.
                this.BuildFontInfo();
                return this._fontInfo;
            }
        }

        #endregion



        #region IReportFile Members

        /// <summary>
        /// This method will normalize a tag name to its full data path in upper case.
        /// A tag name that contains no path separator is returned as supplied.
        /// </summary>
        /// <param name="fullTagName"></param>
        /// <returns>A normalized tagname.</returns>
        public string NormalizeDataTagName(string fullTagName)
        {
            if (String.IsNullOrEmpty(fullTagName))
            {
                throw new ArgumentException();
            }
            else if (-1 == fullTagName.IndexOf('\\'))
            {
                return fullTagName;
            }
            else
            {
                // A name with a backslash goes through TagNameDescriptor and comes back as its
                // full data path in upper case, while "name" with no backslash is returned
                // unchanged and keeps its case.
                ITagNameDescriptor tni = new TagNameDescriptor(fullTagName);

                return tni.FullTagDataPath.ToUpper();
            }
        }

        /// <summary>
        /// Translates a TAGNAME, .TAGNAME, and \\DATA\\TAGNAME to
        /// \\ANALYSIS\\<ruleFileDesc>\\ERRORS2\\TAGNAME indicating the path to the attached
        /// rule violation.
        /// </summary>
        /// <param name="fullTagName">The full path to the tag</param>
        /// <returns></returns>
        public string NormalizeRMResultTagName(string fullTagName)
        {
            if (String.IsNullOrEmpty(fullTagName))
            {
                throw new ArgumentException();
            }
            // Example with description "RULES": "\DATA\NAME" stays "\DATA\NAME" after normalizing,
            // loses "\DATA\" to become "NAME", and ends as \ANALYSIS\RULES\ERRORS2\NAME.
            string tagName = this.NormalizeDataTagName(fullTagName);
            // A name with no backslash skips upper-casing in NormalizeDataTagName, so an order tag
            // such as ".name" keeps its case here and only loses its first character.
            if (TagNameDescriptor.IsDataTag(tagName))
            {
                // it is \DATA\TAGNAME
                tagName = tagName.Replace(@"\DATA\", String.Empty);
            }
            else if (TagNameDescriptor.IsOrderTag(tagName))
            {
                // it is .TAGNAME
                tagName = tagName.Substring(1);
            }
            // if neither of these, then it is just TAGNAME
            tagName = String.Format(AnalysisResultTagTempl, DefaultConfigIniFile.LastRuleFileDescription, tagName);
            return tagName;
        }

        /// <summary>
        /// This method determines if a specific tag is in the collection. The tag found
        /// will reference a string in memory. This string may be larger then MaxByte so it
        /// will do a preliminary search to determine if the tag is in the collection by
        /// searching the directory only then retrieving it.
        /// </summary>
        /// <param name="tagName">the name of the tag to search for. </param>
        /// <returns>Returns true if the tagName is found, else false.</returns>
        public bool HasTag(string tagName)
        {
            return this.HasTag(tagName, true);
        }

        /// <summary>
        /// This method determines if a specific tag is in the collection. The tag found
        /// will reference a string in memory. This string may be larger then MaxByte so it
        /// will do a preliminary search to determine if the tag is in the collection by
        /// searching the directory only then retrieving it.
        /// </summary>
        /// <param name="tagName">the name of the tag to search for. </param>
        /// <param name="preserveCWD">a flag to indicate if the CWD should be preserved when completing the call.</param>
        /// <returns>Returns true if the tagName is found, else false.</returns>
        public bool HasTag(string tagName, bool preserveCWD)
        {
            // These guards stand in front of the native calls: a missing RapidFileClass object or
            // a zero handle means no open file, reported as a compound file exception with the
            // matching HRESULT. The other tag and node methods below use the same two checks.
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (String.IsNullOrEmpty(tagName))
            {
                throw new ArgumentException();
            }

            string oldCWD = String.Empty;
            try
            {
                tagName = this.NormalizeDataTagName(tagName);

                // The normalized name is split at its last backslash, so "\DATA\NAME" gives
                // directory "\DATA" and leaf "NAME". FindFirst is then run on the leaf after
                // moving into that directory; a name with no backslash is searched wherever the
                // CWD already points.
                int last = tagName.LastIndexOf('\\');
                if (-1 != last)
                {
                    // The old CWD is captured only when asked; with preserveCWD false the file is
                    // left positioned in the tag's directory after the call.
                    if (preserveCWD)
                    {
                        oldCWD = this.CWD;
                    }

                    string path = tagName.Substring(0, last);
                    tagName = tagName.Substring(last + 1);
                    this.ChDir(path);
                }
                string findResult = this.FindFirst(tagName, FindFirstFlags.FileTagsOnly);
                // An empty FindFirst result means no matching tag was found.
                return !(0 == findResult.Length);
            }
            finally
            {
                // Runs even when ChDir or FindFirst throws and restores the saved directory; an
                // empty saved CWD is treated as nothing to restore.
                if (oldCWD.Length != 0)
                {
                    this.ChDir(oldCWD);
                }
            }
        }

        /// <summary>
        /// Any other type yields null, so callers check the type before calling. A descriptor
        /// passed in is returned as the same instance.
        /// </summary>
        internal static ITagNameDescriptor TagIndicator2TagNameInfo(object tagIndicator)
        {
            ITagNameDescriptor tni = null;
            if (tagIndicator is string)
            {
                tni = new TagNameDescriptor((string)tagIndicator);
            }
            else if (tagIndicator is ITagNameDescriptor)
            {
                tni = tagIndicator as ITagNameDescriptor;
            }
            return tni;
        }

        public string ReadTagData(object tagIndicator)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (tagIndicator == null)
            {
                throw new ArgumentNullException();
            }
            // Only strings and ITagNameDescriptor instances are accepted; anything else throws
            // before any read.
            if (!((tagIndicator is string) || (tagIndicator is ITagNameDescriptor)))
            {
                throw new ArgumentException();
            }

            ITagNameDescriptor tni = TagIndicator2TagNameInfo(tagIndicator);
            // The read event is raised with the full data path before the read, so listeners see
            // it even if the read then fails.
            this.FireStreamReadEvent(tni.FullTagDataPath);
            string retVal = this.RapidFileClass.ReadTag(this.FileHandle, tni.FullTagDataPath);
            return retVal;
        }

        public void WriteTagData(object tagIndicator, string tagData)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (tagIndicator == null)
            {
                throw new ArgumentNullException();
            }
            if (!((tagIndicator is string) ||
                (tagIndicator is ITagNameDescriptor)))
            {
                throw new ArgumentException();
            }
            // An empty string is accepted as tag data; only null is refused.
            if (tagData == null)
            {
                throw new ArgumentException();
            }


            ITagNameDescriptor tni = TagIndicator2TagNameInfo(tagIndicator);
            this.RapidFileClass.WriteTag(this.FileHandle, tni.FullTagDataPath, tagData);
            // The write event fires only after WriteTag returns, so a write that throws raises no
            // event.
            this.FireStreamWriteEvent(tni.FullTagDataPath);
        }

        public ITagInfo ReadTagInfo(object tagIndicator, TagOptions options)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (tagIndicator == null)
            {
                throw new ArgumentNullException();
            }
            if (!((tagIndicator is string) ||
                (tagIndicator is ITagNameDescriptor)))
            {
                throw new ArgumentException();
            }

            ITagNameDescriptor tni = TagIndicator2TagNameInfo(tagIndicator);

            ITagInfo ti = new TagInfo();
            // The data stream is also loaded for RedirectedData because RedirectedData.Read builds
            // its lookup key from DataStream.TagData.
            if (TagOptions.TagStream == (options & TagOptions.TagStream) ||
                TagOptions.RedirectedData == (options & TagOptions.RedirectedData))
            {
                ti.DataStream = this.ReadStream(tni.FullTagDataPath);
            }
            if (TagOptions.AddendumData == (options & TagOptions.AddendumData))
            {
                // A descriptor with no addendum path skips this part, and AddendumData is set only
                // when the addendum stream exists and holds bytes.
                string addendumTagName = tni.FullTagAddenumPath;
                if (!String.IsNullOrEmpty(addendumTagName))
                {
                    ICompoundStream addData = this.ReadStream(addendumTagName);
                    if (null != addData && null != addData.RawData)
                    {
                        ti.AddendumData = new AddendumData(addData.RawData);
                    }
                }
            }
            if (TagOptions.ReviewMasterResult == (options & TagOptions.ReviewMasterResult))
            {
                // Rule results are read from the ERRORS2 path that NormalizeRMResultTagName builds
                // from the tag's full data path.
                string rmrTagName = this.NormalizeRMResultTagName(tni.FullTagDataPath);
                ti.RMResultList = RMResultBuilder.BuildRMResultList(this, rmrTagName);
            }
            // Has to follow the DataStream read above, which supplies the key; Read gives null for
            // tags that are not redirectors or whose data text is empty.
            if (TagOptions.RedirectedData == (options & TagOptions.RedirectedData))
            {
                ti.RedirectedData = RedirectedData.Read(this, ti);
            }

            return ti;
        }

        public void WriteTagInfo(object tagIndicator, ITagInfo tagInfo, TagOptions options)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (tagIndicator == null)
            {
                throw new ArgumentNullException();
            }
            if (!((tagIndicator is string) ||
                (tagIndicator is TagNameDescriptor)))
            {
                throw new ArgumentException();
            }

            ITagNameDescriptor tni = TagIndicator2TagNameInfo(tagIndicator);


            // The data stream is written only when TagStream is requested and the tag info carries
            // a stream.
            if (TagOptions.TagStream == (options & TagOptions.TagStream) && null != tagInfo.DataStream)
            {
                // An unnamed stream takes the tag's full data path as its name, and this changes
                // the caller's stream object too.
                if (String.IsNullOrEmpty(tagInfo.DataStream.Name))
                {
                    tagInfo.DataStream.Name = tni.FullTagDataPath;
                }
                this.WriteStream(tagInfo.DataStream);
            }
        }


        /// <summary>
        /// Obsolete with the error flag set, so any call compiled against it fails at build time.
        /// The default is passed to the string overload as text, and TryParse writes 0 on failure,
        /// so an unparsable stored value gives 0 rather than defaultVal.
        /// </summary>
        [Obsolete("Use IniFile Classes instead.", true)]
        public int GetIniValue(string section, string entry, int defaultVal, string iniFile)
        {
            int retVal = defaultVal;
            Int32.TryParse(this.GetIniValue(section, entry, defaultVal.ToString(), iniFile), out retVal);
            return retVal;
        }

        [Obsolete("Use IniFile Classes instead.", true)]
        public bool GetIniValue(string section, string entry, bool defaultVal, string iniFile)
        {
            bool retVal = defaultVal;
            // Boolean.TryParse accepts "True" or "False" in any case, matching what bool.ToString
            // writes, and gives false for anything else, again replacing defaultVal.
            Boolean.TryParse(this.GetIniValue(section, entry, defaultVal.ToString(), iniFile), out retVal);
            return retVal;
        }

        [Obsolete("Use IniFile Classes instead.", true)]
        public string GetIniValue(string section, string entry, string defaultVal, string iniFile)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (String.IsNullOrEmpty(section))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(entry))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(defaultVal))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(iniFile))
            {
                throw new ArgumentException();
            }
            return this.GetProfileString(section, entry, defaultVal, iniFile);
        }

        [Obsolete("Use IniFile Classes instead.", true)]
        public void WriteIniValue(string section, string entry, int val, string iniFile)
        {
            this.WriteIniValue(section, entry, val.ToString(), iniFile);
        }

        [Obsolete("Use IniFile Classes instead.", true)]
        public void WriteIniValue(string section, string entry, bool val, string iniFile)
        {
            // Numbers and booleans are stored through ToString, so true is written as "True".
            this.WriteIniValue(section, entry, val.ToString(), iniFile);
        }

        [Obsolete("Use IniFile Classes instead.", true)]
        public void WriteIniValue(string section, string entry, string val, string iniFile)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }
            if (String.IsNullOrEmpty(section))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(entry))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(val))
            {
                throw new ArgumentException();
            }
            if (String.IsNullOrEmpty(iniFile))
            {
                throw new ArgumentException();
            }
            this.WriteProfileString(section, entry, val, iniFile);
        }

        public NodeTypes GetNodeType(string nodePath)
        {
            if (this.RapidFileClass == null)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidRapidFileObject);
            }
            if (this.FileHandle == 0)
            {
                throw new NORLETECCompoundFileException(HResults.E_InvalidFileHandle);
            }

            NodeTypes retVal = NodeTypes.Invalid;
            // Existence is tested by opening the node as a stream with flag 0; a zero handle means
            // there is nothing at that path.
            int streamHandle = this.RapidFileClass.OpenStream(this.FileHandle, nodePath, 0);
            if (0 != streamHandle)
            {
                // close the stream we opened up
                this.RapidFileClass.CloseStream(streamHandle);

                // check if it a directory
                string tagData = this.ReadTagData(nodePath);
                // An existing stream is classified by its content: any tag text gives
                // StreamWithData, an empty read gives EmptyStream. This ReadTagData call also
                // raises the stream read event.
                if (0 != tagData.Length)
                {
                    retVal = NodeTypes.StreamWithData;
                }
                else
                {
                    retVal = NodeTypes.EmptyStream;
                }
            }
            else
            {
                retVal = NodeTypes.NotExists;
            }
            return retVal;
        }
        #endregion

        private void BuildFontInfo()
        {
            // Both branches below leave _fontInfo set, so every call after the first returns here.
            if (this._fontInfo != null)
            {
                return;
            }

            this._fontInfo = new FontInfo();

            // The size of each stored record depends on these marshalled sizes, which come from
            // how LOGFONT16 and LOGFONT16Name are declared.
            int logFontSize = Marshal.SizeOf(typeof(LOGFONT16));
            int fontNameSize = Marshal.SizeOf(typeof(LOGFONT16Name));

            byte[] logFontArray = new byte[logFontSize];
            byte[] fontNameArray = new byte[fontNameSize];

            ICompoundStream stream = this.ReadStream(@"\CONFIGURATION\FONTDATA");
            // With no FONTDATA stream, a single default entry is used instead: Arial, weight 400
            // (normal), black, reference count 1.
            if (stream.RawData == null)
            {
                ReportFontInfo info = new ReportFontInfo();

                info.LogFont = new LOGFONT();
                info.LogFont.lfHeight = -38;
                info.LogFont.lfWidth = 0;
                info.LogFont.lfEscapement = 0;
                info.LogFont.lfOrientation = 0;
                info.LogFont.lfWeight = 400;
                info.LogFont.lfItalic = 0;
                info.LogFont.lfUnderline = 0;
                info.LogFont.lfStrikeOut = 0;
                info.LogFont.lfCharSet = 1; // default charset
                info.LogFont.lfOutPrecision = 4;
                info.LogFont.lfClipPrecision = 0; // default precision
                info.LogFont.lfQuality = 0; // default quality
                info.LogFont.lfPitchAndFamily = 34;
                info.LogFont.lfFaceName = "Arial";
                info.Color = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Black);
                info.ReferenceCount = 1;

                this._fontInfo.Add(info);
            }
            else
            {
                using (BinaryReader br = new BinaryReader(new MemoryStream(stream.RawData)))
                {
                    // Each record is 56 bytes: a 2-byte count, the font struct, the face name and
                    // a 4-byte colour. Leftover bytes are ignored, for example 120 bytes give 2
                    // records.
                    int fiSize = stream.RawData.Length / (2 + logFontSize + fontNameSize + 4);
                    for (int i = 0; i < fiSize; ++i)
                    {
                        ReportFontInfo info = new ReportFontInfo();
                        // Each record is read field by field in stored order: the 16-bit reference
                        // count, the packed font struct, the face name, then the 32-bit colour.
                        info.ReferenceCount = br.ReadInt16();

                        // this is a big assumption, this expects the underlying code to have a structure packing of 1-byte
                        //  anything larger may mess us up royally, and we won't know til run time
                        logFontArray = br.ReadBytes(logFontSize);
                        // The byte array is pinned only long enough for PtrToStructure to copy it
                        // into a managed struct, and is released right after.
                        GCHandle gch = GCHandle.Alloc(logFontArray, GCHandleType.Pinned);
                        LOGFONT16 lf = (LOGFONT16)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(LOGFONT16));
                        gch.Free();

                        // this is a big assumption, this expects the underlying code to have a structure packing of 1-byte
                        // anything larger may mess us up royally, and we won't know til run time
                        fontNameArray = br.ReadBytes(fontNameSize);
                        gch = GCHandle.Alloc(fontNameArray, GCHandleType.Pinned);
                        LOGFONT16Name lfn = (LOGFONT16Name)Marshal.PtrToStructure(gch.AddrOfPinnedObject(), typeof(LOGFONT16Name));
                        gch.Free();

                        // convert from 16-bit to default platform bit size
                        info.LogFont = new LOGFONT();
                        // Fields are copied one by one into the platform LOGFONT, widening the
                        // 16-bit values.
                        info.LogFont.lfHeight = lf.lfHeight;
                        info.LogFont.lfWidth = lf.lfWidth;
                        info.LogFont.lfEscapement = lf.lfEscapement;
                        info.LogFont.lfOrientation = lf.lfOrientation;
                        info.LogFont.lfWeight = lf.lfWeight;
                        info.LogFont.lfItalic = lf.lfItalic;
                        info.LogFont.lfUnderline = lf.lfUnderline;
                        info.LogFont.lfStrikeOut = lf.lfStrikeOut;
                        info.LogFont.lfCharSet = lf.lfCharSet;
                        info.LogFont.lfOutPrecision = lf.lfOutPrecision;
                        info.LogFont.lfClipPrecision = lf.lfClipPrecision;
                        info.LogFont.lfQuality = lf.lfQuality;
                        info.LogFont.lfPitchAndFamily = lf.lfPitchAndFamily;
                        info.LogFont.lfFaceName = lfn.lfFaceName;
                        int color = br.ReadInt32();

                        // The colour integer is laid out like a Windows COLORREF, with red in the
                        // low byte: 0x00FF8000 gives red 0x00, green 0x80 and blue 0xFF, with
                        // alpha fixed at 255 by FromArgb.
                        info.Color = System.Drawing.Color.FromArgb((color & 0xFF), ((color & 0xFF00) >> 8), ((color & 0xFF0000) >> 16));

                        this._fontInfo.Add(info);
                    }
                }
            }
        }
    }
}
