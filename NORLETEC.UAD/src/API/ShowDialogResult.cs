/*
 * Outcome codes for showing a dialog, starting at 1, with separate codes for a missing dialog and
 * a missing map tag.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("5E4AFE0B-B9C3-48f1-854F-A52B7A9C456D")]
    public enum ShowDialogResult
    {
        Success = 1
        , Cancelled = 2
        , Failed = 3
        , Exception = 4
        , DialogNotFound = 5
        , NoTagItemInMap = 6
    }
}
