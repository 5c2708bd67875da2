/*
 * Dispatches a map value element to the evaluator for its local name and returns that evaluator's
 * value or its non-constant flag. The evaluators call back into this class for their own children,
 * so nested value elements, such as a Combined holding Source values, are evaluated recursively
 * through it.
 */
using System;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    /// <summary>
    /// Evaluates a value element of a map node with the evaluator named by the element; a missing
    /// element, or one that is not a value element, gives an empty, constant value.
    /// </summary>
    internal class XmlMapNodeValue
    {
        public XmlMapNodeValue(XmlBaseNode mapNode)
        {
            MapNode = mapNode;
        }

        private XmlBaseNode MapNode { get; set; }

        public String Evaluate(XElement valueElement)
        {
            var evaluator = CreateEvaluator(valueElement);
            return (null == evaluator) ? String.Empty : evaluator.Value;
        }

        public Boolean HasNonConstantData(XElement valueElement)
        {
            var evaluator = CreateEvaluator(valueElement);
            return (null != evaluator) && evaluator.HasNonConstantData;
        }

        /// <summary>
        /// A new evaluator is built on every call, so Evaluate and HasNonConstantData on the same
        /// element each build and run their own.
        /// </summary>
        private XmlMapValueEvaluator CreateEvaluator(XElement valueElement)
        {
            // Null arrives when a caller passes the first child of an element that has none, as
            // ConditionalValueEvaluator does.
            if (null == valueElement) { return null; }

            // Only the local name is compared, so any namespace on the value element is ignored.
            switch (valueElement.Name.LocalName)
            {
                case XmlBaseNode.SourceValueElement:
                    return new SourceValueEvaluator(MapNode, valueElement);
                case XmlBaseNode.FunctionValueElement:
                    return new FunctionValueEvaluator(MapNode, valueElement);
                case XmlBaseNode.ValueElement:
                    return new ValueEvaluator(MapNode, valueElement);
                case XmlBaseNode.ConditionalValueElement:
                    return new ConditionalValueEvaluator(MapNode, valueElement);
                case XmlBaseNode.CombinedValueElement:
                    return new CombinedValueEvaluator(MapNode, valueElement);
                case XmlBaseNode.LogicalCombineValueElement:
                    return new LogicalCombineValueEvaluator(MapNode, valueElement);
                default:
                    return null;
            }
        }
    }
}
