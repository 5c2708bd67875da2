/*
 * Defines the two exception types raised for report file and compound file failures. Each carries
 * a numeric HRESULT with an optional formatted message and inner exception, hands all of it to
 * FileSystemException, and keeps a serialization constructor so instances can be serialized and
 * rebuilt.
 */
using System;
using System.Runtime.Serialization;

using NORLETEC.Framework;

namespace NORLETEC.Framework.FileSystem
{
    [Serializable]
    public class NORLETECReportFileException : FileSystemException
    {
        /// <summary>
        /// Deserialization constructor, called when a serialized instance is rebuilt; restoring all
        /// state is left to the base class.
        /// </summary>
        public NORLETECReportFileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// HRESULT-only form; it passes an empty message and no inner exception to the base.
        /// </summary>
        public NORLETECReportFileException(UInt32 hresult)
            : base(null, hresult, String.Empty)
        {
        }

        public NORLETECReportFileException(UInt32 hresult, string message, params object[] args)
            : base(null, hresult, message, args)
        {
        }

        public NORLETECReportFileException(Exception inner, UInt32 hresult, string message, params object[] args)
            : base(inner, hresult, message, args)
        {
        }
    }

    [Serializable]
    public class NORLETECCompoundFileException : FileSystemException
    {
        public NORLETECCompoundFileException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public NORLETECCompoundFileException(UInt32 hresult)
            : base(null, hresult, String.Empty)
        {
        }

        /// <summary>
        /// Routes through the four-argument overload with a null inner exception, so both paths end
        /// in the same base call.
        /// </summary>
        public NORLETECCompoundFileException(UInt32 hresult, string message, params object[] args)
            : this(null, hresult, message, args)
        {
        }

        public NORLETECCompoundFileException(Exception inner, UInt32 hresult, string message, params object[] args)
            : base(inner, hresult, message, args)
        {
        }
    }
}
