/*
 * Stores one INI section as a name plus string values whose keys compare case-insensitively under
 * the current culture, and writes itself back out as INI text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    [ComVisible( false )]
    class IniFileSection
   {
        public IniFileSection( string name )
        {
            this.Name = name;

            _valueDict = new Dictionary<string, string>( StringComparer.CurrentCultureIgnoreCase );
        }

        public string this[ string key ]
        {
            get
            {
                // Throws KeyNotFoundException for a missing key, which is why IniFile.GetValue
                // checks ContainsKey first; the setter adds or replaces.
                return _valueDict[ key ];
            }
            set
            {
                _valueDict[ key ] = value;
            }
        }

        public string[] Keys
        {
            get
            {
                string[] arrKeys = new string[ _valueDict.Keys.Count ];
                _valueDict.Keys.CopyTo( arrKeys, 0 );

                return arrKeys;
            }
        }

        /// <summary>
        /// Replaces the value of an existing key instead of throwing as Dictionary.Add would.
        /// </summary>
        public void Add( string key, string value )
        {
           if ( _valueDict.ContainsKey( key ) )
           {
               _valueDict[ key ] = value;
           }
           else
           {
               _valueDict.Add( key, value );
           }
        }

        public bool ContainsKey( string key )
        {
            return _valueDict.ContainsKey( key );
        }
        public string Name { get; set; }

        /// <summary>
        /// Emits "[Name]", one "key=value" line per entry, each ending in CRLF, and a trailing
        /// blank line. For example, a Pack section holding 1=A becomes "[Pack]", "1=A" and an empty
        /// line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder szSec = new StringBuilder();

            szSec.Append( string.Format( "[{0}]\r\n", Name ) );

            foreach ( var item in _valueDict )
            {
                szSec.Append( string.Format( "{0}={1}\r\n", item.Key, item.Value ) );
            }

            szSec.Append( "\r\n" );

            return szSec.ToString();
        }

        private Dictionary<string, string> _valueDict;

    }


}
