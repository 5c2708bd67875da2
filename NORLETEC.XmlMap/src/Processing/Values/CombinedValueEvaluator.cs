using System;
using System.Linq;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// The child values joined end to end (use %SPACE% for a space between them).
    /// </summary>
    internal class CombinedValueEvaluator : XmlMapValueEvaluator
    {
        public CombinedValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get { return String.Concat(Element.Elements().Select(v => new XmlMapNodeValue(MapNode).Evaluate(v))); }
        }

        public override Boolean HasNonConstantData
        {
            get { return Element.Elements().Any(v => new XmlMapNodeValue(MapNode).HasNonConstantData(v)); }
        }
    }
}
