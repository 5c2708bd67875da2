using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Builds the Pack and Options sections of a report's config.ini from its data storages.
    /// </summary>
    public interface IPakBuilder
    {
        IFormFileManager FormFileManager { get; set; }
        bool AssignFileId { get; set; }
        string PakName { get; set; }
        string Picklist { get; set; }
        bool NeedsFormatFlags { get; set; }
        bool NeedsCompanyInfo { get; set; }
        bool UpdateAddenda { get; set; }
        bool NeedsTOC { get; set; }
        bool PostConvertImport { get; set; }
        bool VITOrderAccept { get; set; }
        void CreatePak(IReportFile reportFile);
    }
}
