using System;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Wraps the prepop settings file; each prepop value is listed under numbered keys in the
    /// PrePop section and gets its own section of flags.
    /// </summary>
    public class PrePopIniFile : IniFile, IPrePopIniFile
    {
        /// <summary>
        /// Indicates the name of the IniFile.
        /// </summary>
        public const string IniFileName = @"\CONFIGURATION\PREPOP.INI";

        /// <summary>
        /// Indicates the section of the IniFile that contains all of the printable files.
        /// </summary>
        public const string PrePopSection = "PrePop";

        /// <summary>
        /// Instantiate a new PrePopIniFile
        /// </summary>
        /// <param name="rapidFile">The ReportFile(IRapidFileclass) that the PrePopIniFile belongs to.</param>
        public PrePopIniFile(ICompoundFile rapidFile)
            : base(rapidFile, PrePopIniFile.IniFileName)
        {
        }

        /// <summary>
        /// Insert a new prepop item into the IniFile.
        /// </summary>
        /// <param name="prePopValue">The value of the prepop item.</param>
        /// <param name="iterateFolder">This value will determine if the items within the same folder as the prepop item are to be included in the prepop process.</param>
        /// <param name="iterateSubFolders">This value will determine if the items within the subfolders of the prepop item are to be included in the prepop process.</param>
        public void InsertPrePop(string prePopValue, bool iterateFolder, bool iterateSubFolders)
        {
            // Entries added through this overload are enabled and not marked DoAlways.
            InsertPrePop(prePopValue, iterateFolder, iterateSubFolders, true, false);
        }

        /// <summary>
        /// Insert a new prepop item into the IniFile.
        /// </summary>
        /// <param name="prePopValue">The value of the prepop item.</param>
        /// <param name="iterateFolder">This value will determine if the items within the same folder as the prepop item are to be included in the prepop process.</param>
        /// <param name="iterateSubFolders">This value will determine if the items within the subfolders of the prepop item are to be included in the prepop process.</param>
        /// <param name="enabled">This value will determine if the application will prepop the item at the start of the analysis.</param>
        public void InsertPrePop(string prePopValue, bool iterateFolder, bool iterateSubFolders, bool enabled, bool doAlways)
        {
            // find the next available entry
            string entry = String.Empty;
            // Keys start at 1 and are scanned upward. The first empty key, or a key already
            // holding this value (case ignored), is reused, so re-inserting a value rewrites its
            // flags instead of adding a duplicate. With keys 1 and 2 filled, a new value lands at
            // key 3.
            int loc = 1;
            // Ends only when an empty or matching key is found, so GetValue must return an empty
            // string, not null, for a missing key.
            while (true)
            {
                string value = GetValue(PrePopIniFile.PrePopSection, loc.ToString());
                if ((0 == value.Length) || (0 == String.Compare(prePopValue, value, true)))
                {
                    entry = loc.ToString();
                    break;
                }
                ++loc;
            }

            // Flags are stored as "1" or "0" rather than True or False.
            string iterateFoldersBool = (iterateFolder) ? "1" : "0";
            string iterateSubFoldersBool = (iterateSubFolders) ? "1" : "0";
            string enabledBool = (enabled) ? "1" : "0";
            string doAlwaysBool = (doAlways) ? "1" : "0";
            WriteValue(PrePopIniFile.PrePopSection, entry, prePopValue);
            // The prepop value itself names the section that holds its flags.
            WriteValue(prePopValue, "IterateFolder", iterateFoldersBool);
            WriteValue(prePopValue, "IterateSubFolders", iterateSubFoldersBool);
            WriteValue(prePopValue, "Enabled", enabledBool);
            WriteValue(prePopValue, "DoAlways", doAlwaysBool);
        }
    }
}
