namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Creates documents, opened on the report file given.
    /// </summary>
    public interface INorletecDocumentFactory
    {
        INorletecDocument Create(string filename);
        INorletecDocument Create(string filename, string configIni);
    }
}
