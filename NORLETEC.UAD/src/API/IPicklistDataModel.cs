/*
 * A named picklist whose items map a string key to a pair of strings. It offers lookups between
 * abbreviated and expanded entries, a NotFoundResult value, and a lookup setting that is either
 * optional or required.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IPicklistDataModel
    {
        string Name { get; }
        PicklistLookupContent Lookup { get; }
        Dictionary<string, KeyValuePair<string, string>> Items { get; }
        string NotFoundResult { get; }
        string LookupAbbreviatedEntry(string expandedEntry);
        string LookupExpandedEntry(string abbreviatedEntry);
    }
}
