/*
 * The base for nodes of the mapping document, each wrapping one map XElement with the source
 * adaptor and translation session it is evaluated against. It resolves the node's value from its
 * first child element through XmlMapNodeValue and truncates it to a maxlength attribute when one
 * is set. It also offers helpers for reading attributes, finding named elements and listing
 * replaceable and instruction children. The name attribute and the text read by GetElementAsString
 * get session replaceables substituted at the moment they are read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;
using NORLETEC.XmlMap.Processing.Values;

namespace NORLETEC.XmlMap.Processing
{
    internal abstract class XmlBaseNode
    {
        public const string SourceValueElement = "SourceValue";
        public const string FunctionValueElement = "FunctionValue";
        public const string ValueElement = "Value";
        public const string ConditionalValueElement = "ConditionalValue";
        public const string CombinedValueElement = "CombinedValue";
        public const string LogicalCombineValueElement = "LogicalCombineValue";

        private const string NamespaceAttribute = "namespace";
        private const string NameAttribute = "name";
        private const string MaxLengthAttribute = "maxlength";
        /// <summary>
        /// This sentinel marks a node with no maxlength attribute.
        /// </summary>
        private const int DoNotTruncate = -1;

        /// <summary>
        /// The parameterless constructor leaves everything null. GetElement and AttributeValue
        /// tolerate a null MapElement, but NodeValue does not.
        /// </summary>
        protected XmlBaseNode()
        {
            MapElement = null;
            DataSource = null;
            Session = null;
        }

        protected XmlBaseNode(XElement element
            , ISourceAdaptor source
            , TranslationSession session)
        {
            if (null == element) { throw new ArgumentNullException("element", "XElement should not be null"); }
            if (null == source) { throw new ArgumentNullException("source", "Can not operate with a null ISourceAdaptor"); }
            if (null == session) { throw new ArgumentNullException("session", "null TranslationSession object encountered"); }

            MapElement = element;
            DataSource = source;
            Session = session;
        }

        public XElement MapElement { get; private set; }

        public virtual bool HasData { get { return false; } }

        public ISourceAdaptor DataSource { get; private set; }

        public TranslationSession Session { get; private set; }

        /// <summary>
        /// The value is recomputed on every read. For example, maxlength="5" with the value
        /// "ABCDEFG" gives "ABCDE", and maxlength="0" gives an empty string.
        /// </summary>
        public String NodeValue
        {
            get
            {
                var valueEvaluator = new XmlMapNodeValue(this);
                var value = valueEvaluator.Evaluate(MapElement.Elements().FirstOrDefault());

                var maxLength = MaxLength;
                return ((maxLength == DoNotTruncate) || (value.Length <= maxLength)) ?
                    value :
                    value.Substring(0, maxLength);
            }
        }

        /// <summary>
        /// Like NodeValue, this is evaluated from the first child element on every read.
        /// </summary>
        public Boolean NodeHasNonConstantData
        {
            get
            {
                var valueEvaluator = new XmlMapNodeValue(this);
                return valueEvaluator.HasNonConstantData(MapElement.Elements().FirstOrDefault());
            }
        }

        protected String Name
        {
            // Replaceables are substituted in the name, so a name such as "%COMPARABLE_FOLDER%"
            // resolves to the session's current value.
            get { return Session.Replaceables.UpdateReplaceablesInString(AttributeValue(NameAttribute)); }
        }

        protected Int32 MaxLength
        {
            get
            {
                var maxLength = AttributeValue(MaxLengthAttribute);
                // A non-numeric maxlength makes Int32.Parse throw FormatException. A missing or
                // empty attribute means no truncation.
                return (!String.IsNullOrEmpty(maxLength) ? Int32.Parse(maxLength) : DoNotTruncate);
            }
        }

        protected String Namespace
        {
            get { return AttributeValue(NamespaceAttribute); }
        }

        // true if the BaseNode has a Replaceable set
        protected Boolean HasReplaceables
        {
            // Each read enumerates the child elements again.
            get { return Replaceables.Count() > 0; }
        }

        // Child accessor for all (if and zero) immediate children of XmlBaseNode
        // that are Replaceable elements
        protected IEnumerable<XElement> Replaceables
        {
            get { return MapElement.Elements(XmlLanguage.ReplaceableElement); }
        }

        // true if the BaseNode has instructions that require processing
        protected Boolean HasInstructions
        {
            get { return Instructions.Count() > 0; }
        }

        // returns all possible (if any) child elements that are instructions
        protected IEnumerable<XElement> Instructions
        {
            get
            {
                // Instructions are direct children named ForEach, Switch or ForCount, as defined
                // in XmlLanguage.
                return (from elem in MapElement.Elements()
                        where (elem.Name == XmlLanguage.ForEachElement)
                        || (elem.Name == XmlLanguage.SwitchElement)
                        || (elem.Name == XmlLanguage.ForCountElement)
                        select elem);
            }
        }

        /// <summary>
        /// Returns this node's own element when its name matches. Otherwise it returns the first
        /// direct child with that name, or null if there is none.
        /// </summary>
        public XElement GetElement(String elementName)
        {
            if (null == MapElement) { return null; }

            if(MapElement.Name == elementName)
            {
                return MapElement;
            }

            return MapElement.Element(elementName);
        }

        /// <summary>
        /// Returns an empty string when the element is missing. Otherwise it returns the element's
        /// text with replaceables substituted.
        /// </summary>
        public String GetElementAsString(String elementName)
        {
            var result = String.Empty;

            if (!HasElement(elementName))
            {
                return result;
            }

            result = GetElement(elementName).Value;
            result = Session.Replaceables.UpdateReplaceablesInString(result);

            return result;
        }

        /// <summary>
        /// Reads from this node's own element only. A missing attribute, or a null MapElement,
        /// gives an empty string.
        /// </summary>
        protected String AttributeValue(String attributeName)
        {
            var attribute = (null != MapElement) ? MapElement.Attribute(attributeName) : null;

            return (null == attribute) ? String.Empty : attribute.Value;
        }

        protected bool HasElement(String elementName)
        {
            return (null != GetElement(elementName));
        }
    }
}
