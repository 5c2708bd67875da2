/*
 * Holds one error from an address check: a code, a message and whether it is critical. The
 * two-argument constructor chains to the full one with criticalError set to false.
 */
namespace NORLETEC.UAD.AddressParser.MelissaData
{
    internal class AddressCheckErrorResult
    {
        private readonly string _errorMessage;

        public AddressCheckErrorResult(string errorCode, string errorMessage) : this(errorCode, errorMessage, false)
        {
        }

        public AddressCheckErrorResult(string errorCode, string errorMessage, bool criticalError)
        {
            ErrorCode = errorCode;
            _errorMessage = errorMessage;
            CriticalError = criticalError;
        }

        public bool CriticalError { get; private set; }

        public string ErrorCode { get; private set; }

        public string ErrorMessage
        {
            get
            {
                // For code "E1" and message "bad zip", this yields "E1 : bad zip;  ", ending in a
                // semicolon and two spaces.
                return string.Format(
                    "{0} : {1};  ",
                    ErrorCode,
                    _errorMessage);
            }
        }
    }
}
