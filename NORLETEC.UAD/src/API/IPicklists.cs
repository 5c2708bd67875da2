/*
 * A set of picklists keyed by string, with a method to add another picklist.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IPicklists
    {
        Dictionary<string, IPicklistDataModel> Picklists { get; }
        void AddPicklist(IPicklistDataModel picklist);
    }
}
