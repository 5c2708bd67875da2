using System;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// Reads the source at the tag path (replaceables expanded): a tag value, or with type="Image"
    /// the image as base64, or with type="Addendum" the addendum value. Missing data reads as empty.
    /// </summary>
    internal class SourceValueEvaluator : XmlMapValueEvaluator
    {
        private const String TagAttribute = "tag";
        private const String TypeAttribute = "type";
        private const String ImageType = "Image";
        private const String AddendumType = "Addendum";

        public SourceValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get
            {
                var tagPath = MapNode.Session.Replaceables.UpdateReplaceablesInString(AttributeValue(Element, TagAttribute));
                var source = MapNode.DataSource;

                switch (AttributeValue(Element, TypeAttribute))
                {
                    case ImageType:
                        return source.HasImage(tagPath) ? Convert.ToBase64String(source.ImageData(tagPath)) : String.Empty;
                    case AddendumType:
                        return source.HasAddendumData(tagPath) ? source.AddendumTagValue(tagPath) : String.Empty;
                    default:
                        return source.HasTag(tagPath) ? source.TagValue(tagPath) : String.Empty;
                }
            }
        }

        public override Boolean HasNonConstantData
        {
            get { return true; }
        }
    }
}
