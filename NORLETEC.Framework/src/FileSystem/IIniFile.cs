namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// An ini file kept as a stream inside a compound file.
    /// </summary>
    public interface IIniFile
    {
        bool Dirty { get; }
        void Open(ICompoundFile rapidFile, string iniFilename);
        void Save();
        string[] GetSections();
        string[] GetKeys(string sectionName);
        bool GetValue(string sectionName, string key, bool defaultValue);
        int GetValue(string sectionName, string key, int defaultValue);
        string GetValue(string sectionName, string key);
        string GetValue(string sectionName, string key, string defaultValue);
        void WriteValue(string sectionName, string key, bool value);
        void WriteValue(string sectionName, string key, int value);
        void WriteValue(string sectionName, string key, string value);
        void EraseSection(string sectionName);
        void EraseEntry(string sectionName);
    }

    /// <summary>
    /// The report's CONFIG.INI: the pack of forms, the primary form and the report options.
    /// </summary>
    public interface IConfigIniFile : IIniFile
    {
        IPakEntryList PakEntryList { get; }
        string Primary { get; set; }
        string MainForm { get; set; }
        string FileId { get; set; }
        string PakName { get; set; }
        string Picklist { get; set; }
        bool NeedsFormatFlags { get; set; }
        bool NeedsCompanyInfo { get; set; }
        bool UpdateAddenda { get; set; }
        bool NeedsTOC { get; set; }
        bool PostConvertImport { get; set; }
        bool VITOrderAccept { get; set; }
        string LastRuleFileDescription { get; set; }
        string LastRuleFile { get; set; }
        bool HasReviewMaster { get; }
    }

    /// <summary>
    /// The global section of the report's OPTIONS.INI.
    /// </summary>
    public class GlobalOptions
    {
        public GlobalOptions(IIniFile iniFile)
        {
            IniFile = iniFile;
        }

        public IIniFile IniFile { get; private set; }
    }
}
