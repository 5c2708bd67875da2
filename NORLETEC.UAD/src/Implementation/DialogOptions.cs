/*
 * Holds dialog display settings, guidance visibility and window position, as plain settable
 * properties.
 */
namespace NORLETEC.UAD.Implementation
{
    using NORLETEC.UAD.API;

    internal class DialogOptions : IDialogOptions
    {
        public Visibility GuidanceState { get; set; }
        public Position WindowPosition { get; set; }
    }
}
