/*
 * COM-visible parsing entry that turns a report into a ParsePdfViewResult status code; the report
 * can be given as a file path, as a data source, or as a single form field location. A permissions
 * provider is supplied through SetProvider, and IsLicensed reports licensing through the same
 * result type. Map and rule file paths are set as properties, and LastErrorText exposes the most
 * recent error.
 */
using NORLETEC.NORLETECPermissions.Interop;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(true)]
    [Guid("CEC22CC2-A1C5-4dae-96BD-EBF122F713A3")]
    public interface IFct
    {
        ParsePdfViewResult ParsePdfView(string reportFile);
        void SetProvider(IACIPermissionsProvider provider);
        ParsePdfViewResult IsLicensed();
        string MapFile { get; set; }
        string RuleFile { get; set; }
        string LastErrorText { get; }

        ParsePdfViewResult ParsePdfViewFromDataSource(IReportDataSource reportDataSource);
        ParsePdfViewResult ParsePdfViewForFormFieldLocation(IFormFieldLocation formFieldLocation);
        IReportDataSource DataSource { get; set; }
    }
}
