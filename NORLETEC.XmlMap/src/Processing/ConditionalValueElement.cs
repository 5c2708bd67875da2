/*
 * Represents one branch of a conditional value in the map. An Else branch is always true and
 * stores its own node value. Any other branch tests its first Matches or HasData child against its
 * node value and, when true, takes Store from its Store child read as an identifier node.
 * Evaluation runs once in the constructor, so IsTrue and Store are fixed after construction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.XmlMap.Processing.Conditions;

namespace NORLETEC.XmlMap.Processing
{
    internal class ConditionalValueElement : XmlBaseNode
    {
        private const String ElseNodeName = "Else";
        private const String StoreNodeName = "Store";

        private readonly Dictionary<String, XmlMapConditionEvaluator> _evaluatorMap;

        /// <summary>
        /// The branch shares its parent's data source and session.
        /// </summary>
        public ConditionalValueElement(XElement element, XmlBaseNode parentInstruction)
            : base(element, parentInstruction.DataSource, parentInstruction.Session)
        {
            // Keys are the condition element names, so a condition element's name selects its
            // evaluator. Each branch gets its own evaluator instances.
            _evaluatorMap = new Dictionary<string, XmlMapConditionEvaluator>
            {
                {MatchesEvaluator.ElementName, new MatchesEvaluator()},
                {HasDataEvaluator.ElementName, new HasDataEvaluator()},
            };

            IsTrue = false;
            Evaluate();
        }

        public Boolean IsTrue { get; private set;}

        public String Store { get; private set; }

        public Boolean IsElse
        {
            get { return MapElement.Name == ElseNodeName; }
        }

        private void Evaluate()
        {
            if(IsElse)
            {
                EvaluateElse();
                return;
            }

            EvaluateWhen();
        }
        
        private void EvaluateElse()
        {
            IsTrue = true;
            Store = NodeValue;
        }

        private void EvaluateWhen()
        {
            EvaluateCondition();
            if(IsTrue)
            {
                FillStore();
            }
        }

        /// <summary>
        /// Only the first Matches or HasData child counts, and later ones are ignored. The tested
        /// data is this node's NodeValue.
        /// </summary>
        private void EvaluateCondition()
        {
            var conditions = from condition in MapElement.Elements()
                             where (condition.Name == MatchesEvaluator.ElementName) 
                             || (condition.Name == HasDataEvaluator.ElementName)
                             select condition;
            var conditionElement = conditions.FirstOrDefault();
            
            if (null == conditionElement)
            {
                throw new InvalidOperationException("When element encountered without a valid condition element");
            }

            var conditionType = conditionElement.Name.ToString();

            // The query above selects only names that are in the map, so the throw below is
            // reached only if the two lists disagree.
            if (_evaluatorMap.ContainsKey(conditionType))
            {
                IsTrue = _evaluatorMap[conditionType].Evaluate(conditionElement, NodeValue);
                return;
            }

            throw new InvalidOperationException("Unimplemented condition element encountered in map: " + conditionType);
        }

        /// <summary>
        /// A true branch without a Store element throws. GetElement returns this element itself if
        /// it is named Store.
        /// </summary>
        private void FillStore()
        {
            var storeValue = GetElement(StoreNodeName);
            if (null == storeValue)
            {
                throw new InvalidOperationException("No \"Store\" element defined in a \"When\" element");
            }

            var storeNode = new XmlIdentifierBase(storeValue, DataSource, Session);
            Store = storeNode.NodeValue;
        }
    }
}
