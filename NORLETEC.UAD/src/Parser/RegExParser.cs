/*
 * Treats the options string as a multiline regular expression pattern. It returns every group name
 * mapped to that group's text from the first match in data.
 */
using NORLETEC.UAD.API;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace NORLETEC.UAD.Parser
{
    [ComVisible(false)]
    public class RegExParser : IParser
    {
        public Dictionary<string, string> Parse(string data, string options)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            Regex reg = new Regex(options, RegexOptions.Multiline);
            Match m = reg.Match(data);
            var names = reg.GetGroupNames();
            foreach (var name in names)
            {
                // Names include "0", the whole match. If nothing matched, every value is an empty
                // string.
                res.Add(name, m.Groups[name].Value);
            }
            return res;
        }
    }
}
