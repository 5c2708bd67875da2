using System.Collections.Generic;

namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// The images to write into one copy (Position) of one form layout (LayoutId).
    /// </summary>
    public class LayoutInsertRecord
    {
        public string LayoutId { get; set; }
        public int Position { get; set; }
        public IList<ImageInsertRecord> Records { get; set; }
    }
}
