/*
 * Show or hide state, with Hide as the zero default.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("CA6CF304-67CE-4E3F-96FF-2CDED808B6DB")]
    public enum Visibility
    {
        Hide = 0
        , Show = 1
    }
}
