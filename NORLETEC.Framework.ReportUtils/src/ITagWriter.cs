namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Writes tag data into a report, with the flags and format of the form field it belongs to.
    /// </summary>
    public interface ITagWriter
    {
        void WriteTagData(string tagPath, string tagData);
        void WriteTagData(string tagPath, string tagData, bool tagMustExist);
    }
}
