using System.Collections.Generic;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.SOA;
using PdfSharp.Pdf;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// An attachment item, whose pages can be appended to a PDF document.
    /// </summary>
    public interface IAttachmentDocumentItem : IDocumentItem
    {
        IEnumerable<StatusMessage> AddToPdf(IPakEntry pakEntry, INorletecDocument parent, PdfDocument pdfDocument);
    }
}
