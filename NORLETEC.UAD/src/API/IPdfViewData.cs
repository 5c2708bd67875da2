/*
 * Pairs a PDF view template string with a collection of replacement rules.
 */
using NORLETEC.UAD.DataModels;
using System.Runtime.InteropServices;

namespace NORLETEC.UAD.API
{
    [ComVisible(false)]
    public interface IPdfViewData
    {
        string PdfViewTemplate { get; set; }
        ReplacableDataCollection ReplacableValues { get; set; }
    }
}
