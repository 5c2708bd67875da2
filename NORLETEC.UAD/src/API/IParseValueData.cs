/*
 * Describes how a value is parsed: a pattern, a type name, replacement rules, and the extension
 * method parameters to call.
 */
using NORLETEC.UAD.DataModels;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IParseValueData
    {
        string Pattern { get; set; }
        string Type { get; set; }
        ReplacableDataCollection ReplacableValues { get; set; }
        ExtensionParametersCollection ExtensionParameters { get; set; }
    }
}
