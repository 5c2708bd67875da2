namespace NORLETEC.UAD.Implementation
{
    using System;
    using NORLETEC.UAD.API;

    /// <summary>
    /// UX implementation of the IDialogHost interface used to display a message in the UAD Main Window and relative to a
    /// given owner. Replaces and mimics the tooltip window available in the UAD 4 Beta.
    /// </summary>
    internal class DialogHost : IDialogHost
    {
        /// <summary>
        /// Handle of the owner window the dialog is placed relative to.
        /// </summary>
        public IntPtr Owner { get; set; }
        public int AnchorX { get; set; }
        public int AnchorY { get; set; }
        public IDialogOptions Options { get; set; }
    }
}
