/*
 * Bit flags for a tag that can be combined; for example 1 | 4 = 5 means Alert plus UserEntered.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [Flags]
    [ComVisible(true)]
    [Guid("4E6560C9-687A-432C-80CE-FD4E6D280DAB")]
    public enum TagAttributes
    {
        Alert = 1
        , Dirty = 2
        , UserEntered = 4
    }
}
