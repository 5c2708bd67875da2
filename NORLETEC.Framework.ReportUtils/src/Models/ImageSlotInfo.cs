using System.Collections.Generic;

namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// One image or map field of a form: the redirector tag, the image name it points at, its
    /// label and the text fields that carry its metadata.
    /// </summary>
    public class ImageSlotInfo
    {
        public ImageSlotInfo()
        {
            RedirectorPath = new MappedTagInfo();
        }

        public string Label { get; set; }
        public string RedirectorValue { get; set; }
        public MappedTagInfo RedirectorPath { get; set; }
        public IList<MappedTagInfo> MetaDataTags { get; set; }
    }
}
