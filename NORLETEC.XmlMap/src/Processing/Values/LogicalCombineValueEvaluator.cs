using System;
using System.Linq;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// operator="Or" gives the first child value that is not empty; operator="And" gives the child
    /// values joined, but only when none of them is empty.
    /// </summary>
    internal class LogicalCombineValueEvaluator : XmlMapValueEvaluator
    {
        private const String OperatorAttribute = "operator";
        private const String OrOperator = "Or";

        public LogicalCombineValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get
            {
                var values = Element.Elements().Select(v => new XmlMapNodeValue(MapNode).Evaluate(v)).ToList();

                if (AttributeValue(Element, OperatorAttribute) == OrOperator)
                {
                    return values.FirstOrDefault(v => !String.IsNullOrEmpty(v)) ?? String.Empty;
                }

                return values.Any(String.IsNullOrEmpty) ? String.Empty : String.Concat(values);
            }
        }

        public override Boolean HasNonConstantData
        {
            get { return Element.Elements().Any(v => new XmlMapNodeValue(MapNode).HasNonConstantData(v)); }
        }
    }
}
