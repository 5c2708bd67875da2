/*
 * Tells a dialog where to appear: an owner window handle, an anchor point given as X and Y, and
 * display options.
 */
using System;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("67C172E8-1511-49e1-BE4F-6F6CC951E572")]
    public interface IDialogHost
    {
        IntPtr Owner { get; set; }
        int AnchorX { get; set; }
        int AnchorY { get; set; }
        IDialogOptions Options { get; set; }
    }
}
