/*
 * Concrete result returned to COM callers. The description-only constructor assumes
 * ErrorCode.Success, and Update lets the producer change the code and description after creation
 * while the interface stays read-only.
 */
using System.Runtime.InteropServices;


namespace NORLETEC.XmlMap.ComInterfaces
{
    [ComVisible(true)]
    [GuidAttribute("A954247D-3A4C-4DB5-A306-44161A416939")]
    public class TranslatorResult : ITranslatorResult
    {
        public TranslatorResult(string description)
        {
            Description = description;
            ResultCode = ErrorCode.Success;
        }

        public TranslatorResult(string description, ErrorCode code)
        {
            Description = description;
            ResultCode = code;
        }

        /// <summary>
        /// The description becomes the enum member name, so ErrorCode.NotLicensed gives
        /// "NotLicensed", not its Description attribute text.
        /// </summary>
        public TranslatorResult(ErrorCode code)
            : this(code.ToString(), code)
        {
        }

        public void Update(ErrorCode code, string description)
        {
            ResultCode = code;
            Description = description;
        }

        public string Description { get; private set; }

        public ErrorCode ResultCode { get; private set; }

    }
}
