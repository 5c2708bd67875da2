using NORLETEC.Framework.ReportUtils.Models;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Looks up a form's info by its form id; null for an unknown form.
    /// </summary>
    public interface IFormInfoRepository
    {
        FormInfo this[string formId] { get; }
    }
}
