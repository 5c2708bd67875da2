/*
 * One COM-visible picklist entry with display text, a value and a tag string.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("FE19B69B-E83E-4745-A711-374453B154C0")]
    public interface IDialogListItem
    {
        string Text { get; set; }
        string Value { get; set; }
        string Tag { get; set; }
    }
}
