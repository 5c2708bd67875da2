/*
 * COM-visible entry point that reports whether a form field location has a dialog and shows that
 * dialog against a host, editable or read-only. The map file, data source and last error text are
 * exposed as properties.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("D418308A-EA4B-422b-AF54-4B33F9783FAA")]
    public interface IUADManager
    {
        bool HasDialog(IFormFieldLocation formFieldLocation);
        ShowDialogResult ShowDialog(IFormFieldLocation formFieldLocation, IDialogHost dialogHost, bool dialogIsEditable);
        string LastErrorText { get; }
        IReportDataSource DataSource { get; set; }
        string MapFile { get; set; }
    }

}
