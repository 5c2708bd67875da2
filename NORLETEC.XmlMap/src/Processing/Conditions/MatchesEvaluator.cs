/*
 * A condition that compares the tested string with the text of a Matches element. When plainText
 * is "true" it uses an exact invariant-culture comparison; otherwise it runs a regular expression
 * search. Only caseSensitive="true" makes either comparison case-sensitive, and any other or
 * missing value ignores case.
 */
using System;
using System.Xml.Linq;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;

namespace NORLETEC.XmlMap.Processing.Conditions
{
    internal class MatchesEvaluator : XmlMapConditionEvaluator
    {
        public const String ElementName = "Matches";

        private const String CaseSensitiveAttribute = "caseSensitive";
        private const String PlainTextAttribute = "plainText";

        public MatchesEvaluator() { }

        private Boolean CaseSensitive
        {
            get { return AttributeValueAsBool(CaseSensitiveAttribute); }
        }

        private Boolean PlainText
        {
            get { return AttributeValueAsBool(PlainTextAttribute); }
        }

        /// <summary>
        /// Uses the XElement fed during the call to Evaluate in the 
        /// MatchesEvaluator's base class to compare with the living
        /// value fed during the same call.  Returns the result of the
        /// comparison.
        /// </summary>
        /// <returns>
        /// "true" if the match succeeds, "false" otherwise
        /// </returns>        
        public override Boolean Evaluate(XElement element, String data)
        {
            if (null == element) { throw new ArgumentNullException("element", "null XmlBaseNode parameter encountered"); }
            if (null == data) { throw new ArgumentNullException("data", "null string parameter encountered"); }

            // Element must be set before PlainText and CaseSensitive are read, because they read
            // their attributes from it. The instance keeps this element until the next call.
            Element = element;

            var matched = false;
            // Plain text must equal the whole string. A pattern succeeds on a match anywhere, so
            // "ab" matches "xaby".
            if (PlainText)
            {
                matched = (String.Compare(data, Element.Value, BuildComparisonType()) == 0);
            }
            else
            {
                matched = (Regex.Matches(data, Element.Value, BuildOptions()).Count > 0);
            }

            return matched;
        }

        public RegexOptions BuildOptions()
        {
            // Singleline lets "." in the pattern match newlines as well.
            var mOption = RegexOptions.Singleline;

            if (!CaseSensitive)
            {
                mOption |= RegexOptions.IgnoreCase;
            }

            return mOption;
        }

        public StringComparison BuildComparisonType()
        {
            var comparison = StringComparison.InvariantCultureIgnoreCase;

            if (CaseSensitive)
            {
                comparison = StringComparison.InvariantCulture;
            }

            return comparison;
        }
    }
}
