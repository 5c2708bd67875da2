using System;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;
using NORLETEC.XmlMap.Processing.Conditions;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// Tests the switch's value against each Case condition in turn; the Elements of the first
    /// Case that holds, or else of the Default, are built under the parent.
    /// </summary>
    internal class XmlSwitchNode : XmlBaseNode
    {
        public XmlSwitchNode(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
        }

        public void Process(XmlIdentifierBase parentMapNode)
        {
            var value = NodeValue;
            var branch = MapElement.Elements(XmlLanguage.CaseElement).FirstOrDefault(c => Holds(c, value))
                ?? MapElement.Element(XmlLanguage.DefaultElement);

            if (null != branch)
            {
                parentMapNode.BuildChildren(branch.Elements(XmlLanguage.ElementElement));
            }
        }

        private static Boolean Holds(XElement caseElement, String value)
        {
            var condition = caseElement.Elements().First();
            var evaluator = (condition.Name == MatchesEvaluator.ElementName)
                ? (XmlMapConditionEvaluator)new MatchesEvaluator()
                : new HasDataEvaluator();

            return evaluator.Evaluate(condition, value);
        }
    }
}
