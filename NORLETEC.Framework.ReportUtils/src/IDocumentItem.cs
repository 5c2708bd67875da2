using NORLETEC.Framework.FileSystem;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// One item of a document, built from one pak entry of its config.
    /// </summary>
    public interface IDocumentItem
    {
        DocumentItemTypes Type { get; }
        string Name { get; }
        INorletecDocument Parent { get; }
        IPakEntry PakEntry { get; }
        int ReplicatedIndex { get; }
    }
}
