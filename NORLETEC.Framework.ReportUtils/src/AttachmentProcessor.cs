/*
 * Base contract for attachment renderers: CanHandle decides by attachment type string, and Handle
 * writes the entry into a PDF and reports status messages.
 */
using System.Collections.Generic;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.SOA;
using PdfSharp.Pdf;

namespace NORLETEC.Framework.ReportUtils
{
    public abstract class AttachmentProcessor
    {
        public abstract bool CanHandle(string attachmentType);

        public abstract IEnumerable<StatusMessage> Handle(IPakEntry pakEntry, INorletecDocument norletecDocument, PdfDocument pdfDocument);
    }
}
