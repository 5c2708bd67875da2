/*
 * Groups a tag can belong to, exposed to COM as well as .NET.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("72F7A88B-475D-47F0-9AAA-8319FBC17EF4")]
    public enum TagGroupType
    {
        /// <summary>
        /// Invalid is -1 and each later member counts up from it, so Subject is 0, ComparableSales
        /// is 1 and Unrecognized is 16; default(TagGroupType) is therefore Subject, not Invalid.
        /// </summary>
        Invalid = -1
        , Subject
        , ComparableSales
        , ComparableRental
        , ComparableLand
        , ComparableListing
        , Options
        , Addendum
        , Order
        , Room
        , Other
        , SubjectReplicated
        , ImageReplicated
        , CommandLineReplaceable
        , PageReplicated
        , CompanyInfo
        , None
        , Unrecognized
    }
}
