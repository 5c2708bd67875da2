/*
 * One replacement rule: a value to find, a source group, and the results to use on a match and on
 * no match.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    [Guid("DA66C9A6-061E-4192-BF2A-04D456770B12")]
    public interface IReplacableData
    {
        string ValueToFind { get; set; }
        string SourceGroup { get; set; }
        string IfMatchResult { get; set; }
        string IfNotMatchResult { get; set; }
    }
}
