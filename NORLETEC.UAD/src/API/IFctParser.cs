/*
 * Parser for .NET callers only: it uses a map file and parses a report from a file path or a data
 * source, returning a status code.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IFctParser
    {
        string MapFile { get; set; }
        string LastErrorText { get; }
        ParsePdfViewResult ParsePdfView(string reportFile);
        ParsePdfViewResult ParsePdfView(IReportDataSource reportDataSource);
    }
}
