using System;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// The element's text with replaceables expanded; it is constant unless it holds a replaceable.
    /// </summary>
    internal class ValueEvaluator : XmlMapValueEvaluator
    {
        public ValueEvaluator(XmlBaseNode mapNode, XElement element)
            : base(mapNode)
        {
            Element = element;
        }

        private XElement Element { get; set; }

        public override String Value
        {
            get { return MapNode.Session.Replaceables.UpdateReplaceablesInString(Element.Value); }
        }

        public override Boolean HasNonConstantData
        {
            get { return ReplaceablesList.HasReplaceables(Element.Value); }
        }
    }
}
