/*
 * Whether a picklist lookup is optional or required; values start at 1.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public enum PicklistLookupContent
    {
        Optional = 1
        , Required = 2
    }
}
