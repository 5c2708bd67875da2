/*
 * Wraps the bytes of one named stream of a compound file and works out lazily whether they are
 * text, a tagged record or binary. Text is read and written with Encoding.Default. A tagged record
 * is a 16-byte header of fixed-offset fields followed by a payload. The header properties read 0
 * or throw unless the buffer is classified as Tag. Setting TagData on a buffer of any other kind
 * first builds a fresh header, turning it into a Tag record.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using NORLETEC.Framework;
using System;

namespace NORLETEC.Framework.FileSystem
{
    public class NORLETECCompoundStream
       : LicensedObject, ICompoundStream, IStream
    {
        private string _Name = string.Empty;
        private byte[] _RawData;
        /// <summary>
        /// Cached classification; Unknown means DataType must recompute it from _RawData on next
        /// access.
        /// </summary>
        private RawDataTypes _DataType;

        #region ENUMS

        public enum RawDataTypes
        {
            Unknown,
            Null,
            Binary,
            Text,
            Tag
        }

        #endregion ENUMS

        #region CONSTRUCTORS

        /// <summary>
        /// A stream built this way has no buffer and is classified Null until data is set.
        /// </summary>
        public NORLETECCompoundStream()
        {
            _RawData = null;
            _DataType = RawDataTypes.Null;
        }

        /// <summary>
        /// A null name throws ArgumentException, but an empty name is accepted. The bytes are
        /// classified only when DataType is first read.
        /// </summary>
        public NORLETECCompoundStream( string streamName, byte[] rawData )
            : this()
        {
            if( null == streamName )
            {
                throw new System.ArgumentException();
            }

            _Name = streamName;
            _RawData = rawData;
            _DataType = RawDataTypes.Unknown;
        }

        /// <summary>
        /// Goes through the TextData setter, so the bytes are the Encoding.Default form of the text
        /// and the type becomes Text without scanning.
        /// </summary>
        public NORLETECCompoundStream( string streamName, string textData )
            : this()
        {
            if( null == streamName )
            {
                throw new System.ArgumentException();
            }

            _Name = streamName;
            TextData = textData;
        }
        
        public NORLETECCompoundStream( string streamName, MemoryStream stream )
            : this()
        {
            if( null == streamName )
            {
                throw new System.ArgumentException();
            }

            if( null == stream )
            {
                throw new System.ArgumentException();
            }

            _Name = streamName;
            // The whole stream is copied, whatever its current position.
            _RawData = stream.ToArray();
            _DataType = RawDataTypes.Unknown;
        }

        #endregion CONSTRUCTORS

        #region PRIVATE METHODS

        /// <summary>
        /// A byte counts as text unless it is a control byte below 32 other than tab (9), LF (10)
        /// or CR (13), or one of the five values listed below. Every other value from 32 to 255
        /// passes.
        /// </summary>
        private static bool ByteIsText( byte value )
        {
            if( value < 32 )
            {
                if( 9 == value || 10 == value || 13 == value )
                {
                    return true;
                }
                return false;
            }

            if( 129 == value || 141 == value || 143 == value || 144 == value || 157 == value )
            {
                return false;
            }
            return true;
        }

        #endregion PRIVATE METHODS

        #region PROPERTIES

        public RawDataTypes GetRawDataType()
        {
            return GetRawDataType( _RawData );
        }

        /// <summary>
        /// A non-text byte at index 17 or later makes the data Binary at once. Otherwise, any
        /// non-text byte in indices 0–16 gives Tag when the buffer has at least 16 bytes and Binary
        /// when it is shorter. A buffer with no non-text byte gives Text, and so does an empty
        /// array. Example: 20 bytes with a zero at index 3 is Tag; with the zero at index 18
        /// instead, it is Binary. A header whose bytes all pass ByteIsText is reported as Text.
        /// </summary>
        public static RawDataTypes GetRawDataType( byte[] rawData )
        {
            int iNonTextCharCount = 0;

            if( null == rawData )
            {
                return RawDataTypes.Null;
            }

            for( int index = 0; index < rawData.Length; ++index )
            {
                if( !ByteIsText( rawData[index] ) )
                {
                    iNonTextCharCount++;
                    if ( index > TAG_HEADER_LENGTH )
                    {
                        return RawDataTypes.Binary;
                    }
                }
            }

            if( ( iNonTextCharCount > 0 ) && ( rawData.Length >= TAG_HEADER_LENGTH ) )
            {
                return RawDataTypes.Tag;
            }
            else if ( iNonTextCharCount == 0 )
            {
                return RawDataTypes.Text;
            }
            else if ( rawData.Length < TAG_HEADER_LENGTH )
            {
                return RawDataTypes.Binary;
            }
            else
            {
                return RawDataTypes.Unknown;
            }
        }

        public string Name
        {
            get
            {
                return _Name;
            }

            set
            {
                _Name = value;
            }
        }

        public byte[] RawData
        {
            get
            {
                return _RawData;
            }
            set
            {
                // Replacing the bytes drops the cached type, so the next DataType read rescans
                // them.
                _RawData = value;
                _DataType = RawDataTypes.Unknown;
            }
        }

        [ComVisible( false )]
        public RawDataTypes DataType
        {
            get
            {
                // Computed once and cached; every Is… property and header accessor below goes
                // through here.
                if( RawDataTypes.Unknown == _DataType )
                {
                    _DataType = GetRawDataType();
                }
                return _DataType;
            }
        }

        public bool IsBinary
        {
            get
            {
                if( RawDataTypes.Binary == DataType )
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsText
        {
            get
            {
                if( RawDataTypes.Text == DataType )
                {
                    return true;
                }
                return false;
            }
        }

        public bool IsTag
        {
            get
            {
                if( RawDataTypes.Tag == DataType )
                {
                    return true;
                }
                return false;
            }
        }

        public string TextData
        {
            get
            {
                string szText = null;
                if( RawDataTypes.Text == DataType )
                {
                    // Returns null unless the bytes are classified Text.
                    szText = Encoding.Default.GetString( _RawData );
                }
                return szText;
            }

            set
            {
                _RawData = Encoding.Default.GetBytes( value );
                // Marked Text directly, without checking that the encoded bytes would pass the
                // scan.
                _DataType = RawDataTypes.Text;
            }
        }

        public string TagData
        {
            get
            {
                string szTagData = null;
                if( RawDataTypes.Tag == DataType )
                {
                    // Decodes everything after the 16-byte header to the end of the array; the
                    // DataLength field is not consulted.
                    szTagData = Encoding.Default.GetString( _RawData, TAG_HEADER_LENGTH, _RawData.Length - TAG_HEADER_LENGTH );
                }
                return szTagData;
            }
            set
            {
                // On a Tag buffer only the payload and the length field change; the other header
                // fields are carried over.
                if ( RawDataTypes.Tag == DataType )
                {
                    byte[] baData;
                    byte[] baValue = Encoding.Default.GetBytes( value );
                    // The length is the encoded byte count, cast to ushort, so it wraps above
                    // 65535. It is written into the old array before the header is copied, so the
                    // new array picks it up.
                    System.BitConverter.GetBytes( (ushort)baValue.Length ).CopyTo( _RawData, LENGTH_OFFSET );
                    baData = new byte[ TAG_HEADER_LENGTH + baValue.Length ];
                    System.Array.Copy( _RawData, baData, TAG_HEADER_LENGTH );
                    baValue.CopyTo( baData, TAG_HEADER_LENGTH );
                    _RawData = baData;
                }
                else
                {
                    // Otherwise, a zeroed 16-byte header is built with Flags 1 and Format 4096,
                    // the buffer is marked Tag, and the recursive call takes the Tag branch.
                    // Example: setting "AB" on a text stream ends with an 18-byte buffer whose
                    // length field is 2.
                    byte[] baData = new byte[ TAG_HEADER_LENGTH ];
                    BitConverter.GetBytes( (ushort)1 ).CopyTo( baData, FLAGS_OFFSET );
                    BitConverter.GetBytes( (ushort)4096 ).CopyTo( baData, FORMAT_OFFSET );
                    _RawData = baData;
                    _DataType = RawDataTypes.Tag;
                    TagData = value;
                }
            }
        }

        /// <summary>
        /// Header accessors share one rule: reads return 0 when the buffer is not classified Tag,
        /// and writes then throw NORLETECCompoundFileException with E_InvalidCompoundStreamFormat.
        /// This one covers bytes 0–1.
        /// </summary>
        public ushort Reserved1
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = System.BitConverter.ToUInt16( _RawData, PICKLIST_OFFSET );
                }
                return uiValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    System.BitConverter.GetBytes( value ).CopyTo( _RawData, PICKLIST_OFFSET );
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// Bytes 2–3, in BitConverter's machine byte order like the other ushort fields; TagData
        /// sets this to 1 when it builds a new header.
        /// </summary>
        public ushort Flags
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = System.BitConverter.ToUInt16( _RawData, FLAGS_OFFSET );
                }
                return uiValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    System.BitConverter.GetBytes( value ).CopyTo( _RawData, FLAGS_OFFSET );
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// Bytes 4–5; TagData sets this to 4096 when it builds a new header.
        /// </summary>
        public ushort Format
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = BitConverter.ToUInt16( _RawData, FORMAT_OFFSET );
                }
                return uiValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    System.BitConverter.GetBytes( value ).CopyTo( _RawData, FORMAT_OFFSET );
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// A single byte at offset 6, read and written directly.
        /// </summary>
        public byte Font
        {
            get
            {
                byte bValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    bValue = _RawData[FONT_OFFSET];
                }
                return bValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    _RawData[FONT_OFFSET] = value;
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// Bytes 7–8.
        /// </summary>
        public ushort FlagsEx
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = System.BitConverter.ToUInt16( _RawData, FLAGSEX_OFFSET );
                }
                return uiValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    System.BitConverter.GetBytes( value ).CopyTo( _RawData, FLAGSEX_OFFSET );
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// Bytes 9–10.
        /// </summary>
        public ushort FormatEx
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = System.BitConverter.ToUInt16( _RawData, FORMATEX_OFFSET );
                }
                return uiValue;
            }
            set
            {
                if( RawDataTypes.Tag == DataType )
                {
                    System.BitConverter.GetBytes( value ).CopyTo( _RawData, FORMATEX_OFFSET );
                }
                else
                {
                    throw new NORLETECCompoundFileException( HResults.E_InvalidCompoundStreamFormat );
                }
            }
        }

        /// <summary>
        /// Bytes 14–15, written only by the TagData setter and not checked against the actual array
        /// length.
        /// </summary>
        public ushort DataLength
        {
            get
            {
                ushort uiValue = 0;
                if( RawDataTypes.Tag == DataType )
                {
                    uiValue = System.BitConverter.ToUInt16( _RawData, LENGTH_OFFSET );
                }
                return uiValue;
            }
        }
        #endregion PROPERTIES

        #region IStream IMPLEMENTATION
        
        public void Clone( out IStream ppstm )
        {
            throw new System.NotImplementedException();
        }

        public void Commit( int grfCommitFlags )
        {
            throw new System.NotImplementedException();
        }

        public void CopyTo( IStream pstm, long cb, IntPtr pcbRead, IntPtr pcbWritten )
        {
            throw new System.NotImplementedException();
        }

        public void LockRegion( long libOffset, long cb, int dwLockType )
        {
            throw new System.NotImplementedException();
        }

        public void Read( byte[] pv, int cb, IntPtr pcbRead )
        {
            throw new System.NotImplementedException();
        }

        public void Revert()
        {
            throw new System.NotImplementedException();
        }

        public void Seek( long dlibMove, int dwOrigin, IntPtr plibNewPosition )
        {
            throw new System.NotImplementedException();
        }

        public void SetSize( long libNewSize )
        {
            throw new System.NotImplementedException();
        }

        public void Stat( out System.Runtime.InteropServices.ComTypes.STATSTG pstatstg, int grfStatFlag )
        {
            throw new System.NotImplementedException();
        }

        public void UnlockRegion( long libOffset, long cb, int dwLockType )
        {
            throw new System.NotImplementedException();
        }

        public void Write( byte[] pv, int cb, IntPtr pcbWritten )
        {
            throw new System.NotImplementedException();
        }

        #endregion IStream IMPLEMENTATION

        #region COMPOUND STREAM OFFSETS

        /// <summary>
        /// A Tag buffer is at least this long, because classification requires it and TagData
        /// builds one this size, so every offset below stays in range. Bytes 11–13 are not read or
        /// written by any property here.
        /// </summary>
        private const int TAG_HEADER_LENGTH = 16;
        //values in BYTES (not bits)
        private const int PICKLIST_OFFSET = 0;
        private const int FLAGS_OFFSET = 2;
        private const int FORMAT_OFFSET = 4;
        private const int FONT_OFFSET = 6;
        private const int FLAGSEX_OFFSET = 7;
        private const int FORMATEX_OFFSET = 9;
        private const int RESERVED_OFFSET = 11;
        private const int LENGTH_OFFSET = 14;
        private const int DATA_OFFSET = 16;

        #endregion COMPOUND STREAM OFFSETS
    }
}
