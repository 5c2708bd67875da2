/*
 * Parses a data string, under an options string, into a dictionary of named string values.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IParser
    {
        Dictionary<string, string> Parse(string data, string options);
    }
}
