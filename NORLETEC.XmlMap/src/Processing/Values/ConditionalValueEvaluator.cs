using System;
using System.Linq;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// The Store of the first When that holds, else the Else value, else empty.
    /// </summary>
    internal class ConditionalValueEvaluator : XmlMapValueEvaluator
    {
        public ConditionalValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get
            {
                foreach (var branch in Element.Elements())
                {
                    var conditional = new ConditionalValueElement(branch, MapNode);
                    if (conditional.IsTrue)
                    {
                        return conditional.Store;
                    }
                }

                return String.Empty;
            }
        }

        /// <summary>
        /// True when a value that a branch tests (or an Else value) comes from the source.
        /// </summary>
        public override Boolean HasNonConstantData
        {
            get { return Element.Elements().Any(b => new XmlMapNodeValue(MapNode).HasNonConstantData(b.Elements().FirstOrDefault())); }
        }
    }
}
