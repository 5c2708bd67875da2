/*
 * Extends the INI reader with typed access to the Options and Review Master settings, and keeps
 * the Pack section as an ordered list of PakEntry objects rather than plain keys. On loading, it
 * reads the numbers listed under Options/Order and pulls each numbered Pack value into the list in
 * that order. After that, reads and writes to a numeric key in the Pack section go to the list,
 * with key n mapping to list index n-1. Save rewrites the Pack section and the Order value from
 * the list before the base class serializes everything. Dirty reports changes from either store.
 */
using System;
using System.Text.RegularExpressions;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Summary description for ConfigIniFile.
    /// </summary>
    public class ConfigIniFile : IniFile, IConfigIniFile
    {
        #region VARIABLE DECLARATIONS

        /// <summary>
        /// Constant String for the Section and Key names in the INI file.
        /// </summary>
        public const string DefaultIniFileName = @"\CONFIGURATION\CONFIG.INI";
        public const string OptionsSection = @"Options";
        public const string PackSection = @"Pack";
        public const string ReviewMasterSection = @"Review Master";
        public const string PrimaryEntry = @"Primary";
        public const string OrderEntry = @"Order";
        public const string LastRunDescriptionEntry = @"LastRunDescription";
        public const string LastRunFileEntry = @"LastRunFile";
        public const string FileIdEntry = @"FileID";
        public const string PakNameEntry = @"Pak Name";
        public const string PicklistEntry = @"Picklist";
        public const string NeedsFormatFlagsEntry = @"NeedsFormatFlags";
        public const string NeedsCompanyInfoEntry = @"NeedsCompanyInfo";
        public const string UpdateAddendaEntry = @"UpdateAddenda";
        public const string NeedsTOCEntry = @"NeedsTOC";
        public const string PostConvertImportEntry = @"PostConvertImport";
        public const string VITOrderAcceptEntry = @"VITOrderAccept";

        /// <summary>
        /// Member variable for the PakEntryList.
        /// </summary>
        private PakEntryList _pakEntryList;

        #endregion VARIABLE DECLARATIONS

        #region CONSTRUCTORS

        /// <summary>
        /// Builds an empty list bound to this object and loads nothing. Calling the inherited Open
        /// later parses the file through the base class only, so the Pack list stays empty; only
        /// the two-argument constructor runs Initialize.
        /// </summary>
        public ConfigIniFile()
        {
            _pakEntryList = new PakEntryList( this );
        }

        public ConfigIniFile( ICompoundFile rapidFile )
            : this( rapidFile, DefaultIniFileName )
        {

        }
        /// <summary>
        /// The base constructor has already opened and parsed the INI stream by the time Initialize
        /// runs, so the Order and Pack values it reads come from the loaded dictionary.
        /// </summary>
        public ConfigIniFile( ICompoundFile rapidFile, string iniFilename )
            : base( rapidFile, iniFilename )
        {
            Initialize();
        }

        #endregion CONSTRUCTORS

        #region PRIVATE METHODS

        /// <summary>
        /// Every run of digits in Options/Order names a Pack key, and entries are added in the
        /// order the numbers appear, repeated numbers included.
        /// </summary>
        private void Initialize()
        {
            _pakEntryList = new PakEntryList( this );

            // now get the pak entries
            string szOrder = base.GetValue( OptionsSection, OrderEntry, string.Empty );
            // For example, an Order of "3,1,2," yields keys "3", "1" and "2", so the list holds
            // Pack/3 first. Any non-digit character separates numbers, and an empty or missing
            // Order gives an empty list.
            Regex reEntry = new Regex( @"[0-9]+" );
            MatchCollection moOrderItems = reEntry.Matches( szOrder );
            foreach( Match moOrderItem in moOrderItems )
            {
                string szIndex = moOrderItem.Value;
                // Calls the base lookup directly because this class's override would route a
                // numeric Pack key into the list being built. The digits are used as written, so
                // "01" looks for a key "01", not "1". A number with no matching key adds an entry
                // parsed from the empty string.
                string szPakEntry = base.GetValue( PackSection, szIndex, string.Empty );
                _pakEntryList.Add( new PakEntry( szPakEntry ) );
            }

            // Cleared so a file that has just been loaded reports Dirty only after later changes.
            _pakEntryList.Dirty = false;
        }

        #endregion PRIVATE METHODS

        #region PROPERTIES

        public IPakEntryList PakEntryList
        {
            get { return _pakEntryList; }
        }

        #region BUSINESS PROPERTIES

        /// <summary>
        /// Reads through the two-argument GetValue, which yields an empty string when the key or
        /// the Options section is missing.
        /// </summary>
        public string Primary
        {
            get { return GetValue( OptionsSection, PrimaryEntry ); }
            set { WriteValue( OptionsSection, PrimaryEntry, value ); }
        }

        /// <summary>
        /// Same stored value as Primary under another name; writing either changes both.
        /// </summary>
        public string MainForm
        {
            get { return Primary; }
            set { Primary = value; }
        }

        public string FileId
        {
            get { return GetValue( OptionsSection, FileIdEntry ); }
            set { WriteValue( OptionsSection, FileIdEntry, value ); }
        }

        public string PakName
        {
            get { return GetValue( OptionsSection, PakNameEntry ); }
            set { WriteValue( OptionsSection, PakNameEntry, value ); }
        }

        public string Picklist
        {
            get { return GetValue( OptionsSection, PicklistEntry ); }
            set { WriteValue( OptionsSection, PicklistEntry, value ); }
        }

        /// <summary>
        /// Only the exact text "1" reads as true. A missing key falls back to "0", and values such
        /// as "true" or " 1" read as false. The setter always stores "1" or "0", and the flags
        /// below follow the same rule.
        /// </summary>
        public bool NeedsFormatFlags
        {
            get 
            {
                return ( "1" == GetValue( OptionsSection, NeedsFormatFlagsEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, NeedsFormatFlagsEntry, value ? "1" : "0" ); }
        }

        public bool NeedsCompanyInfo
        {
            get
            {
                return ( "1" == GetValue( OptionsSection, NeedsCompanyInfoEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, NeedsCompanyInfoEntry, value ? "1" : "0" ); }
        }

        public bool UpdateAddenda
        {
            get
            {
                return ( "1" == GetValue( OptionsSection, UpdateAddendaEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, UpdateAddendaEntry, value ? "1" : "0" ); }
        }

        public bool NeedsTOC
        {
            get
            {
                return ( "1" == GetValue( OptionsSection, NeedsTOCEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, NeedsTOCEntry, value ? "1" : "0" ); }
        }

        public bool PostConvertImport
        {
            get
            {
                return ( "1" == GetValue( OptionsSection, PostConvertImportEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, PostConvertImportEntry, value ? "1" : "0" ); }
        }

        public bool VITOrderAccept
        {
            get
            {
                return ( "1" == GetValue( OptionsSection, VITOrderAcceptEntry, "0" ) ) ? true : false;
            }
            set { WriteValue( OptionsSection, VITOrderAcceptEntry, value ? "1" : "0" ); }
        }

        #region Review Master Methods

        /// <summary>
        /// Backed by the LastRunDescription key of the Review Master section; empty when absent.
        /// </summary>
        public string LastRuleFileDescription
        {
            get { return GetValue( ReviewMasterSection, LastRunDescriptionEntry, string.Empty ); }
            set { WriteValue( ReviewMasterSection, LastRunDescriptionEntry, value ); }
        }

        public string LastRuleFile
        {
            get { return GetValue( ReviewMasterSection, LastRunFileEntry, string.Empty ); }
            set { WriteValue( ReviewMasterSection, LastRunFileEntry, value ); }
        }

        /// <summary>
        /// True when the stored description is non-empty; the LastRuleFile value is not consulted.
        /// </summary>
        public bool HasReviewMaster
        {
            get { return ( 0 == this.LastRuleFileDescription.Length ) ? false : true; }
        }

        #endregion Review Master Methods

        #endregion BUSINESS PROPERTIES

        #region OVERRIDES

        /// <summary>
        /// Combines the base flag, set by any dictionary write or section erase, with the Pack
        /// list's own flag, so edits made only through the list still count as unsaved.
        /// </summary>
        public override bool Dirty
        {
            get
            {
                return ( base.Dirty || _pakEntryList.Dirty );
            }
        }

        #endregion OVERRIDES

        #endregion PROPERTIES

        #region METHODS

        #region OVERRIDES

        /// <summary>
        /// When the list has changed, the whole Pack section is dropped, including any non-numeric
        /// keys in it, and rebuilt with keys 1 to n in list order, so entries loaded from Order
        /// "3,1,2," are renumbered. Example: three entries give Pack keys 1, 2 and 3 and Order
        /// "1,2,3,". An empty list leaves no Pack section and an empty Order. The base Save then
        /// writes the stream.
        /// </summary>
        public override void Save()
        {
            if( _pakEntryList.Dirty )
            {
                this.EraseSection( PackSection );
                int index = 1;
                string order = string.Empty;
                foreach( PakEntry pakEntry in _pakEntryList )
                {
                    // Uses the base WriteValue because the override would send numeric Pack keys
                    // back into the list instead of the dictionary.
                    base.WriteValue( PackSection, index.ToString(), pakEntry.ToString() );
                    order += string.Format( "{0},", index );
                    index++;
                }
                base.WriteValue( OptionsSection, OrderEntry, order );
                // Cleared only after the rewrite; base.Save resets the dictionary's own flag.
                _pakEntryList.Dirty = false;
            }
            base.Save();
        }

        /// <summary>
        /// Update or Create the value in the specified place.
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public override void WriteValue( string sectionName, string key, bool value )
        {
            // Stores the text "True" or "False" through the string overload, so a numeric Pack key
            // still goes to the list; the flag properties above write "1" or "0" instead.
            WriteValue( sectionName, key, value.ToString() );
        }

        public override void WriteValue( string sectionName, string key, int value )
        {
            WriteValue( sectionName, key, value.ToString() );
        }

        /// <summary>
        /// Example: with two entries in the list, writing Pack key "5" targets index 4, so indices
        /// 2, 3 and 4 are added empty and index 4 is then replaced. Writes to any other section or
        /// to a non-numeric key go to the base dictionary and mark it dirty.
        /// </summary>
        public override void WriteValue( string sectionName, string key, string value )
        {
            int keyValue = -1;
            if ( this.IsPossiblePackEntry( sectionName, key, out keyValue ) )
            {
                //Make sure that our PakEntryList temporary or otherwise is fully populated.
                while ( keyValue >= _pakEntryList.Count )
                {
                    _pakEntryList.Add( new PakEntry( string.Empty ) );
                }

                // The value is parsed by PakEntry, so reading it back returns its CompleteEntry
                // form.
                _pakEntryList[ keyValue ] = new PakEntry( value );
            }
            else
            {
                base.WriteValue( sectionName, key, value );
            }
        }

        /// <summary>
        /// Retrieve a value from this entry.
        /// </summary>
        /// <param name="sectionName"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public override string GetValue( string sectionName, string key )
        {
            return this.GetValue( sectionName, key, string.Empty );
        }

        public override bool GetValue( string sectionName, string key, bool defaultValue )
        {
            bool value = defaultValue;
            // A missing key yields defaultValue's own text, which parses back to defaultValue.
            // Text that Boolean.TryParse rejects, such as "1", yields false, because TryParse
            // overwrites value.
            Boolean.TryParse( this.GetValue( sectionName, key, defaultValue.ToString() ), out value );
            return value;
        }

        public override int GetValue( string sectionName, string key, int defaultValue )
        {
            int value = defaultValue;
            // Likewise, text Int32.TryParse rejects yields 0 rather than defaultValue.
            Int32.TryParse( this.GetValue( sectionName, key, defaultValue.ToString() ), out value );
            return value;
        }

        /// <summary>
        /// Mirrors WriteValue: a numeric Pack key reads CompleteEntry from list index key-1 and
        /// returns defaultValue when that index is past the end, so with three entries key "4"
        /// gives the default. The dictionary copy of Pack is never read for such keys.
        /// </summary>
        public override string GetValue( string sectionName, string key, string defaultValue )
        {
            string value = defaultValue;

            int keyValue = -1;
            if ( this.IsPossiblePackEntry( sectionName, key, out keyValue ) )
            {
                if ( keyValue < _pakEntryList.Count )
                {
                    value = _pakEntryList[ keyValue ].CompleteEntry;
                }
            }
            else
            {
                // Not pakEntry
               value = base.GetValue( sectionName, key, defaultValue );
            }
            return value;
        }

        #endregion

        #endregion METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Section must equal "Pack" ignoring case under the current culture, and the key must
        /// parse as an Int32. The out index is the parsed number minus one. For example, ("pack",
        /// "3") gives true with index 2, while ("Pack", "x") gives false with index -1, since a
        /// failed parse yields 0.
        /// </summary>
        private bool IsPossiblePackEntry( string sectionName, string key, out int index )
        {
            bool possible = 0 == String.Compare( PackSection, sectionName, true );

            bool isNumber = Int32.TryParse( key, out index );

            index = index - 1;

            bool value = possible && isNumber;

            return value;
        }

        #endregion
    }
}
