/*
 * Dialog display options: whether guidance is shown or hidden, and where the window is positioned.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("99C07990-33C2-4D07-8484-8C618778B07C")]
    public interface IDialogOptions
    {
        Visibility GuidanceState { get; set; }
        Position WindowPosition { get; set; }
    }
}
