using System.Runtime.InteropServices;

using NORLETEC.UAD.API;

namespace NORLETEC.UAD.Manager.Dialogs
{
    /// <summary>
    /// One entry of a dialog's list: Text is shown (a list box shows the item's ToString), Value
    /// is stored and Tag carries the picklist key.
    /// </summary>
    [ComVisible(true)]
    [Guid("6A1E0F53-2C7B-4D1A-9E0B-3F5C8A7D2B41")]
    public class DialogListItem : IDialogListItem
    {
        public string Text { get; set; }
        public string Value { get; set; }
        public string Tag { get; set; }

        public override string ToString()
        {
            return Text ?? string.Empty;
        }
    }
}
