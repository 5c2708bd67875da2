/*
 * Where a dialog window is placed: at the field, centred on the application, or centred on the
 * screen.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("BB691493-08E6-492A-A9AF-321710F67EC9")]
    public enum Position
    {
        AtField = 0
        , ApplicationCentered = 1
        , ScreenCentered = 2
    }
}
