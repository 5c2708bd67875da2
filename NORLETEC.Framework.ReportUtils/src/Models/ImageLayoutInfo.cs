using System.Collections.Generic;

namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// The image slots of one form.
    /// </summary>
    public class ImageLayoutInfo
    {
        public string FormId { get; set; }
        public string CommandLine { get; set; }
        public bool IsReplicatable { get; set; }
        public IList<ImageSlotInfo> ImageSlots { get; set; }
    }
}
