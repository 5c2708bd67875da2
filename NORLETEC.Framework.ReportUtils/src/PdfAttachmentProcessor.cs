/*
 * Appends every page of a PDF attachment, named by a pak entry's command line text, to the output
 * PDF document. Any exception becomes an error status message instead of being thrown, and pages
 * added before the failure stay in the output.
 */
namespace NORLETEC.Framework.ReportUtils
{
    using System;
    using System.Collections.Generic;
    using FileSystem;
    using PdfSharp.Pdf;
    using PdfSharp.Pdf.IO;
    using SOA;

    public class PdfAttachmentProcessor : AttachmentProcessor
    {
        public override bool CanHandle(string attachmentType)
        {
            return 0 == string.Compare(".pdf", attachmentType, StringComparison.CurrentCultureIgnoreCase);
        }

        public override IEnumerable<StatusMessage> Handle(IPakEntry pakEntry, INorletecDocument norletecDocument, PdfDocument pdfDocument)
        {
            List<StatusMessage> messages = new List<StatusMessage>();
            try
            {
                using (var stream = norletecDocument.GetAttachment(pakEntry.CommandLineText))
                {
                    // The source is opened in Import mode, which is what allows PdfSharp to copy
                    // its pages into another document.
                    var addendaDoc = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
                    foreach (var page in addendaDoc.Pages)
                    {
                        pdfDocument.AddPage(page);
                    }
                }
            }
            catch (Exception ex)
            {
                messages.Add(new StatusMessage { Severity = StatusSeverity.Error, Exception = ex, Text = string.Format("Unhandled exception occured processing attachment. '{0}'", pakEntry.CommandLineText) });
            }

            return messages;
        }
    }


}
