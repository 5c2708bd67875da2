/*
 * Replacement rules keyed first by an outer string and then by an inner string.
 */
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.DataModels
{
    public class ReplacableDataCollection : System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, IReplacableData>>
    {
    }
}
