namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Writes an attachment file's data into a report.
    /// </summary>
    public interface IAttachmentWriter
    {
        void Write(byte[] data, string filename);
    }
}
