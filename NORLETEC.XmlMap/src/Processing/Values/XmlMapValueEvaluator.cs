/*
 * The abstract base for value evaluators bound to one map node. The constructor requires the node
 * and its data source to be non-null. Subclasses supply the computed Value and report whether it
 * depends on non-constant data.
 */
using System;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Values
{
    internal abstract class XmlMapValueEvaluator
    {
        protected XmlMapValueEvaluator(XmlBaseNode mapNode)
        {
            if (mapNode == null) { throw new ArgumentNullException("mapNode", "null XmlBaseNode parameter encountered"); }

            if (null == mapNode.DataSource)
            {
                throw new InvalidOperationException("null data source encountered when attempting to process node value");
            }

            MapNode = mapNode;
        }

        protected XmlBaseNode MapNode { get; private set; }

        public abstract String Value { get; }

        public abstract Boolean HasNonConstantData { get; }

        /// <summary>
        /// A missing attribute gives an empty string, so a missing attribute and an empty one look
        /// the same. A null element or an empty name throws.
        /// </summary>
        protected static String AttributeValue(XElement element, String attributeName)
        {
            if (null == element) { throw new ArgumentNullException("element", "null XElement parameter encountered"); }
            if (String.IsNullOrEmpty(attributeName)) { throw new ArgumentException("null or empty string parameter encountered", "attributeName"); }

            var attribute = element.Attribute(attributeName);

            return (attribute == null ? String.Empty : attribute.Value);
        }
    }
}
