using System;
using System.Xml.Linq;
using System.Diagnostics.CodeAnalysis;

namespace NORLETEC.XmlMap.Processing.Conditions
{
    /// <summary>
    /// Base for map conditions. Evaluate sets Element before attribute reads, so one instance is
    /// not safe to share between threads.
    /// </summary>
    internal abstract class XmlMapConditionEvaluator
    {
        /// <summary>
        /// Evaluates whether or not the XML map condition holds true, 
        /// examining both the provided XElement as well as the provided data
        /// string parameter.
        /// </summary>
        /// <param name="element">XML map element containing condition information</param>
        /// <param name="data">The result value of an XmlBaseNode's processing</param>
        /// <returns>"true" if the condition holds, "false" otherwise</returns>
        public abstract bool Evaluate(XElement element, string data);

        protected XElement Element { get;  set; }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected Boolean AttributeValueAsBool(String name)
        {
            var value = AttributeValue(name);

            // Only the text "true" in any letter case counts as true; a missing attribute gives
            // false.
            return (String.Compare(value, Boolean.TrueString, StringComparison.OrdinalIgnoreCase) == 0);
        }

        protected String AttributeValue(String name)
        {
            var attribute = (Element != null) ? Element.Attribute(name) : null;

            return (attribute == null ? String.Empty : attribute.Value);
        }
    }
}
