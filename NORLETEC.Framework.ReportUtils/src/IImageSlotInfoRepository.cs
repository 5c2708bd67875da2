using NORLETEC.Framework.ReportUtils.Models;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Looks up a form's image layout by its form id; null for a form with no image slots.
    /// </summary>
    public interface IImageSlotInfoRepository
    {
        ImageLayoutInfo GetLayoutInfo(string formId);
    }
}
