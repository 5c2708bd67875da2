/*
 * Read-only COM view of an operation's outcome: a text description and an ErrorCode.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.XmlMap.ComInterfaces
{
    [ComVisible(true)]
    [GuidAttribute("80413E6E-BDBC-413D-9B60-297354E61330")]
    public interface ITranslatorResult
    {
        string Description { get; }

        ErrorCode ResultCode { get;  }


    }
}
