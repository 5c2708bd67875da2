/*
 * Holds an INI document stored as a named stream inside an ICompoundFile, parsed into sections of
 * key/value pairs with case-insensitive lookup. Open stores the container and stream name, then
 * reads the stream and parses it line by line, replacing any sections held before. Reads and
 * writes then work only on the in-memory dictionaries, and writes and erasures set a dirty flag.
 * Save turns the whole document back into text through ToString and writes it as a stream of the
 * same name, so it needs a prior Open to have set the container.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// Summary description for IniFile.
    /// </summary>
    public class IniFile : LicensedObject, IIniFile
    {
        #region VARIABLE DECLARATIONS

        // Filename of INI file to read and/or modify
        private string _iniFilename = String.Empty;

        // RapidFile object container
        private ICompoundFile _rapidFile;

        // Section dictionary object
        private Dictionary<string, IniFileSection> _sections;

        // Flag to track whether or not we have modified the INI file
        private bool _dirty = false;

        #endregion VARIABLE DECLARATIONS

        #region CONSTRUCTORS

        public IniFile()
        {
            // Section names compare case-insensitively under the current culture, so "options" and
            // "OPTIONS" reach the same section. Initialize replaces this dictionary with one built
            // the same way.
            _sections = new Dictionary<string, IniFileSection>( StringComparer.CurrentCultureIgnoreCase );
        }

        public IniFile( ICompoundFile rapidFile, string iniFilename )
            : this()
        {
            Open( rapidFile, iniFilename );
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public virtual bool Dirty
        {
            get { return _dirty; }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// Initialize this instance from the specified filename.
        /// </summary>
        public void Open( ICompoundFile rapidFile, string iniFilename )
        {
            // A null container throws ArgumentNullException, and a null or empty stream name
            // throws ArgumentException, both before any state changes.
            if( null == rapidFile )
            {
                throw new ArgumentNullException();
            }

            if( String.IsNullOrEmpty( iniFilename ) )
            {
                throw new ArgumentException();
            }

            _rapidFile = rapidFile;
            _iniFilename = iniFilename;

            Initialize();
        }

        /// <summary>
        /// Writes the full document with a fresh timestamp line whether or not anything changed,
        /// then clears the dirty flag.
        /// </summary>
        public virtual void Save()
        {
            string szINIStream = this.ToString();
            ICompoundStream inifile = new NORLETECCompoundStream( _iniFilename, szINIStream );
            _rapidFile.WriteStream( inifile );
            _dirty = false;
        }

        public virtual string[] GetSections()
        {
            string[] arrSections = new string[ _sections.Keys.Count ];
            _sections.Keys.CopyTo( arrSections, 0 );

            return arrSections;
        }

        public virtual string[] GetKeys( string sectionName )
        {
            // Returns null, not an empty array, when the section does not exist.
            string[] arrKeys = null;

            if( _sections.ContainsKey( sectionName ) )
            {
                arrKeys = _sections[ sectionName ].Keys;
            }

            return arrKeys;
        }

        public virtual bool GetValue( string sectionName, string key, bool defaultValue )
        {
            bool value = defaultValue;
            // A missing key yields defaultValue's own text, which parses back to defaultValue.
            // Text that Boolean.TryParse rejects, such as "1", yields false.
            Boolean.TryParse( GetValue( sectionName, key, defaultValue.ToString() ), out value );
            return value;
        }

        public virtual int GetValue( string sectionName, string key, int defaultValue )
        {
            int value = defaultValue;
            // Text Int32.TryParse rejects, such as "abc" or a number outside the Int32 range,
            // yields 0 rather than defaultValue.
            Int32.TryParse( GetValue( sectionName, key, defaultValue.ToString() ), out value );
            return value;
        }

        public virtual string GetValue( string sectionName, string key )
        {
            return GetValue( sectionName, key, String.Empty );
        }

        /// <summary>
        /// Checks both levels before indexing, because IniFileSection's indexer throws on a missing
        /// key. defaultValue comes back when either the section or the key is absent.
        /// </summary>
        public virtual string GetValue( string sectionName, string key, string defaultValue )
        {
            string value = defaultValue;

            if( _sections.ContainsKey( sectionName ) )
            {
                IniFileSection section = _sections[ sectionName ];
                if( section.ContainsKey( key ) )
                {
                    value = section[ key ];
                }
            }
            return value;
        }

        public virtual void WriteValue( string sectionName, string key, bool value )
        {
            WriteValue( sectionName, key, value.ToString() );
        }

        public virtual void WriteValue( string sectionName, string key, int value )
        {
            WriteValue( sectionName, key, value.ToString() );
        }

        public virtual void WriteValue( string sectionName, string key, string value )
        {
            IniFileSection section = null;
            if( _sections.ContainsKey( sectionName ) )
            {
                section = _sections[ sectionName ];
            }
            else
            {
                // A missing section is created on first write, named with the caller's spelling.
                section = _sections[ sectionName ] = new IniFileSection( sectionName );
            }

            section[ key ] = value;
            // Set on every write, even when the stored value is unchanged.
            _dirty = true;
        }

        public virtual void EraseSection( string sectionName )
        {
            // Erasing a section that does not exist leaves the dirty flag alone.
            if( _sections.ContainsKey( sectionName ) )
            {
                _sections.Remove( sectionName );
                _dirty = true;
            }
        }

        public virtual void EraseEntry( string sectionName )
        {
            throw new NotImplementedException();
        }

        public override string ToString()
        {
            StringBuilder szIniFile = new StringBuilder();

            // Starts with a comment line holding the current date and time. On reload it is
            // skipped as long as it holds no brackets, because key/value lines before the first
            // section are dropped.
            szIniFile.Append( string.Format( "//Last Updated:  {0} {1}\r\n",
                                                    System.DateTime.Now.ToLongDateString(),
                                                    System.DateTime.Now.ToLongTimeString() ) );

            // Sections are written in the dictionary's enumeration order, each as produced by
            // IniFileSection.ToString.
            foreach( var section in _sections.Values )
            {
                szIniFile.Append( section.ToString() );
            }

            return szIniFile.ToString();
        }

        #endregion METHODS

        #region PRIVATE METHODS

        /// <summary>
        /// Initialize the INI file
        /// </summary>
        private void Initialize()
        {
            string szIniFile = string.Empty;
            // When the stream has no bytes or null RawData, the document starts with no sections.
            byte[] rawData = _rapidFile.ReadStream( _iniFilename ).RawData;
            if( null != rawData && 0 < rawData.Length ) 
            {
                // Decoded as ASCII, so any byte above 127 becomes '?', although the text stream
                // Save creates encodes with Encoding.Default.
                szIniFile = Encoding.ASCII.GetString( rawData );
            }

            // Initialize sections collection
            _sections = new Dictionary<string, IniFileSection>( StringComparer.CurrentCultureIgnoreCase );

            // Walk through the stream and parse it - only if characters loaded.
            if ( false == string.IsNullOrEmpty( szIniFile ) )
            {
                // With Multiline, reLine captures each line up to but not including '\n'. The '\r'
                // of a CRLF pair stays in the match, so reLineBreak strips it, and blank lines
                // become empty strings that are skipped.
                Regex reLine = new Regex( @"^(.*?)$", RegexOptions.Multiline );
                Regex reLineBreak = new Regex( @"\r|\n" );
                Regex reSectionHeader = new Regex( @"\[(.*?)\]" );
                Regex reBrackets = new Regex( @"\[|\]" );
                // reValuePart and reKeyPart split at the first '=', so "a=b=c" gives key "a" and
                // value "b=c". Neither side is trimmed, so "Name = x" stores key "Name " with
                // value " x".
                Regex reKeyValue = new Regex( @"(.*?)=(.*?)" );
                Regex reValuePart = new Regex( @"=(.*?)$" );
                Regex reKeyPart = new Regex( @"^(.*?)=" );

                IniFileSection currentSection = null;
                foreach ( Match lineMatch in reLine.Matches( szIniFile ) )
                {
                    string line = reLineBreak.Replace( lineMatch.Value, string.Empty );
                    if ( string.IsNullOrEmpty( line ) )
                    {
                        continue;
                    }

                    // Test Line for containing a section header = [value]
                    Match sectionHeader = reSectionHeader.Match( line );

                    // A line counts as a header when it holds any bracketed text, and the name is
                    // the whole line with every bracket removed. "[Pack]" gives "Pack", but
                    // "[Pack] ;x" gives "Pack ;x".
                    if( sectionHeader.Success )
                    {
                        // Remove the opening and closing brackets.
                        String stName = reBrackets.Replace( line, string.Empty );

                        // A repeated header reopens the earlier section, so its later keys merge
                        // into the same IniFileSection.
                        if ( _sections.ContainsKey( stName ) )
                        {
                            // Existing.
                            currentSection = _sections[ stName ];
                        }
                        else
                        {
                            // Add new section
                            currentSection = new IniFileSection( stName );
                            _sections.Add( stName, currentSection );
                        }
                    }

                    // Test Line for containing a key/Value pair = "X=Y"
                    Match keyValueMatch = reKeyValue.Match( line );
                    // Header lines are tested too, so a header containing '=' also adds a key. A
                    // repeated key keeps its last value through IniFileSection.Add.
                    if( keyValueMatch.Success )
                    {
                        // Remove everything following the first "=" to get the key.
                        string szNewKey = reValuePart.Replace( line, String.Empty );

                        // Remove everything preceding the first "=" to get the value.
                        string szNewValue = reKeyPart.Replace( line, String.Empty );

                        // Add to the value dictionary.
                        if ( null != currentSection )
                        {
                            // Key/value lines seen before the first header have no section and are
                            // dropped.
                            currentSection.Add( szNewKey, szNewValue );
                        }
                    }
                }
            }
            // The freshly parsed state counts as saved.
            _dirty = false;
        }

        #endregion PRIVATE METHODS

    }
}
