namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// A form item whose form definition was not found.
    /// </summary>
    public interface IMissingFormDocumentItem : IDocumentItem
    {
    }
}
