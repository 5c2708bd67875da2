/*
 * A condition that is true when the tested string is not empty.
 */
using System;
using System.Xml.Linq;

namespace NORLETEC.XmlMap.Processing.Conditions
{
    internal class HasDataEvaluator : XmlMapConditionEvaluator
    {
        public const String ElementName = "HasData";

        private const String IgnoreWhitespaceAttribute = "ignoreWhitespace";

        Boolean IgnoreWhitespace
        {
            get { return AttributeValueAsBool(IgnoreWhitespaceAttribute); }
        }

        public override Boolean Evaluate(XElement element, String data)
        {
            if (null == element) { throw new ArgumentNullException("element", "null XElement parameter encountered"); }
            if (null == data) { throw new ArgumentNullException("data", "null string parameter encountered"); }

            Element = element;

            var trimmedData = data;

            // When ignoreWhitespace is absent or not "true", the data is trimmed, so "   " counts
            // as no data. With ignoreWhitespace="true", the raw string is tested, so "   " counts
            // as data.
            if (!IgnoreWhitespace)
            {
                trimmedData = data.Trim();
            }

            return (!String.IsNullOrEmpty(trimmedData));
        }
    }
}
