using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;

using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager.DialogCreatorStrategies;

namespace NORLETEC.UAD.Manager {
    /// <summary>
    /// Each method here measures the worksheet using only its visible width, without the hidden
    /// guidance panel.
    /// </summary>
    class WorksheetMover {
        internal static void CenterOnWindow(Control worksheet
                                , IDialogHost dialogHost
                                , IUADDialog uadDialog
                                )
        {
            Switches.ForUadManager("UadManager - WorksheetMover.CenterOnWindow()");

            NativeMethods.RECT rct;
            NativeMethods.GetWindowRect(dialogHost.Owner, out rct);
            // Example: a 1000-wide owner at Left 200 with a 600-wide visible sheet gives Left =
            // 200 + (1000 - 600) / 2 = 400.
            worksheet.Left = rct.Left + (rct.Width  - WorksheetWidth(worksheet, dialogHost, uadDialog)) / 2;
            worksheet.Top = rct.Top + (rct.Height - worksheet.Height) / 2;

            Switches.ForUadManager("UadManager - Exiting WorksheetMover.CenterOnWindow()");
        }

        internal static void CenterOnScreen(Control worksheet
                                , IDialogHost dialogHost
                                , IUADDialog uadDialog
                                )
        {
            Switches.ForUadManager("UadManager - WorksheetMover.CenterOnScreen()");

            // Centers on the primary screen only, even when the owner window is on another
            // monitor.
            Rectangle screenRectangle = Screen.PrimaryScreen.Bounds;
            worksheet.Left = screenRectangle.X + (screenRectangle.Width  - WorksheetWidth(worksheet, dialogHost, uadDialog)) / 2;
            worksheet.Top = screenRectangle.Y + (screenRectangle.Height - worksheet.Height) / 2;

            Switches.ForUadManager("UadManager - Exiting WorksheetMover.CenterOnScreen()");
        }

        internal static void KeepOnCurrentScreen(Control worksheet
                                       , IDialogHost dialogHost
                                       , IUADDialog uadDialog
                                       )
        {
            Switches.ForUadManager("UadManager - WorksheetMover.KeepOnCurrentScreen()");

            // The bounds are those of the screen that holds the anchor position. Right and bottom
            // are measured once, from the anchor position, before any adjustment.
            Rectangle screenRectangle = Screen.FromPoint(worksheet.Location).Bounds;
            int right = worksheet.Left + WorksheetWidth(worksheet, dialogHost, uadDialog);
            int bottom = worksheet.Top + worksheet.Height;
            int screenRight = screenRectangle.X + screenRectangle.Width;
            int screenBottom = screenRectangle.Y + screenRectangle.Height;

            // Does the Worksheet go off the right or bottom of the screen? 
            if (right > screenRight)
            {
                worksheet.Left = screenRight - WorksheetWidth(worksheet, dialogHost, uadDialog); // push it fully on the screen
            }

            // Make sure Worksheet is on the screen. Technically point 0 on x axis is here, but let's be safe.
            if (worksheet.Left < screenRectangle.X)
            {
                worksheet.Left = screenRectangle.X;
            }

            // Does the Worksheet go off the right or bottom of the screen? 
            if (bottom > screenBottom)
            {
                worksheet.Top = screenBottom - worksheet.Height; // push it fully on the screen
            }

            // Make sure Worksheet is on the screen. Technically point 0 on y axis is here, but let's be safe.
            if (worksheet.Top < screenRectangle.Y)
            {
                worksheet.Top = screenRectangle.Y;
            }

            Switches.ForUadManager("UadManager - Exiting WorksheetMover.KeepOnCurrentScreen()");
        }

        private static int WorksheetWidth(Control worksheet
                                , IDialogHost dialogHost
                                , IUADDialog uadDialog
                                )
        {
            Switches.ForUadManager("UadManager - WorksheetMover.WorksheetWidth()");

            // This default applies if reading the host options throws. It assumes the guidance
            // area is hidden.
            var width = worksheet.Width - uadDialog.GuidanceAreaWidth;
            try
            {
                // While guidance is shown, the full width counts; otherwise the guidance area is
                // subtracted.
                width = worksheet.Width - ((dialogHost.Options.GuidanceState == Visibility.Show) 
                                            ? 0 
                                            : uadDialog.GuidanceAreaWidth
                                          );
            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
            }

            Switches.ForUadManager("UadManager - Exiting WorksheetMover.WorksheetWidth()");
            return width;
        }

    }
}
