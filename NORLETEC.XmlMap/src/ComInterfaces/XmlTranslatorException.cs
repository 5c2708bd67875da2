/*
 * Application exception that pairs its message with an ErrorCode. ResultCode can be set only
 * through the constructors.
 */
using System;

namespace NORLETEC.XmlMap.ComInterfaces
{
    public class XmlTranslatorException : ApplicationException
    {   
        /// <summary>
        /// This constructor and the message-only one leave ResultCode at its default 0, which is
        /// ErrorCode.Success.
        /// </summary>
        public XmlTranslatorException()
        {
            
        }

        public XmlTranslatorException(string message)
            : base(message)
        {
            
        }

        public XmlTranslatorException(string message, ErrorCode resultCode)
            : base(message)
        {
            ResultCode = resultCode;
        }

        public XmlTranslatorException(string message, ErrorCode resultCode, Exception innerException)
            : base(message, innerException)
        {
            ResultCode = resultCode;
        }

        public ErrorCode ResultCode { get; private set; }


    }
}
