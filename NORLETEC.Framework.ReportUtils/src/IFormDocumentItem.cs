/*
 * Exposes a document item's converted form definition and its image index.
 */
using NORLETEC.Framework.Forms.Sky;

namespace NORLETEC.Framework.ReportUtils
{
    public interface IFormDocumentItem : IDocumentItem
    {
        FormDefinition FormDef { get; }
        int ImageIndex { get; }

    }
}
