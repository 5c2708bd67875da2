/*
 * Represents one attachment entry of a document and renders it into a PDF by handing the pak entry
 * to the first registered processor that accepts its moniker; when none accepts it, a single error
 * status message is returned instead of an exception.
 */
using System;
using System.Collections.Generic;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.SOA;
using PdfSharp.Pdf;

namespace NORLETEC.Framework.ReportUtils
{
    public class AttachmentDocumentItem : BaseFormDocumentItem, IAttachmentDocumentItem
    {
        private IList<AttachmentProcessor> _processors;
        public AttachmentDocumentItem(INorletecDocument parent, IPakEntry pakEntry, int replicatedIndex)
            : base(parent, pakEntry, replicatedIndex)
        {
            _processors = new List<AttachmentProcessor> { new PdfAttachmentProcessor() };
        }
        public override DocumentItemTypes Type { get { return DocumentItemTypes.Attachment; } }

        public IEnumerable<StatusMessage> AddToPdf(IPakEntry pakEntry, INorletecDocument parent, PdfDocument pdfDocument)
        {
            foreach (var processor in _processors)
            {
                // The moniker, which BaseFormDocumentItem also uses as Name, selects the
                // processor; the first match wins and later processors are not asked.
                if (processor.CanHandle(pakEntry.Moniker))
                {
                    return processor.Handle(pakEntry, parent, pdfDocument);
                }
            }

            return new List<StatusMessage>
            {
                new StatusMessage
                {
                    Severity = StatusSeverity.Error, 
                    Text = string.Format("Unable to handle attachments of type '{0}'", pakEntry.Moniker) 
                }
            };
        }
    }
}
