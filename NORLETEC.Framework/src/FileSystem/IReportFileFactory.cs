/*
 * Builds report file objects from a file name, optionally with legacy open flags.
 */
namespace NORLETEC.Framework.FileSystem
{
    public interface IReportFileFactory
    {
        IReportFile Create(string reportFileName);
        IReportFile Create(string reportFileName, LegacyOpenFlags openFlag);
    }
}
