/*
 * Framework exception for file-system errors that also carries a caller-supplied HRESULT; the
 * serialization constructor lets instances be rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;
using NORLETEC.Framework;

namespace NORLETEC.Framework.FileSystem
{
    [Serializable]
    public class FileSystemException : NORLETECFrameworkException
    {
        public FileSystemException( SerializationInfo info, StreamingContext context )
            : base( info, context )
        {
        }

        public FileSystemException( uint hresult, string message, params object[] args )
            : this( null, hresult, message, args )
        {
        }

        public FileSystemException( Exception inner, uint hresult, string message, params object[] args )
            : base( inner, message, args )
        {
            // The uint is reinterpreted as int, so codes with the high bit set, such as
            // 0x80000000, become negative HResult values.
            this.HResult = (int)hresult;
        }
    }
}
