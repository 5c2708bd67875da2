using System.Collections.Generic;
using System.Drawing;

namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// One image to write: its slot (by position or label), the image and its metadata values.
    /// </summary>
    public class ImageInsertRecord
    {
        public int Position { get; set; }
        public string Label { get; set; }
        public Image Data { get; set; }
        public IList<string> MetaData { get; set; }
    }
}
