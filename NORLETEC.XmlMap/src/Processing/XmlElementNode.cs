using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// Builds one output element (or, for an Attribute map node, supplies one attribute's name and
    /// value). An element that holds ForEach, ForCount or Switch gets its children from them, and
    /// its own Element children are then the loop templates.
    /// </summary>
    internal class XmlElementNode : XmlIdentifierBase
    {
        private const String DoNotAddIfEmptyAttribute = "doNotAddIfEmpty";

        private Boolean _hasData;

        public XmlElementNode(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
            Value = String.Empty;
        }

        public Boolean DoNotAddIfEmpty
        {
            get { return String.Compare(AttributeValue(DoNotAddIfEmptyAttribute), Boolean.TrueString, StringComparison.OrdinalIgnoreCase) == 0; }
        }

        /// <summary>
        /// True when an attribute was written with a non-empty value read from the source.
        /// </summary>
        public override bool HasData
        {
            get { return _hasData; }
        }

        public Boolean HasChildren
        {
            get { return DestinationElement.HasElements; }
        }

        public Boolean HasValue
        {
            get { return !String.IsNullOrEmpty(Value); }
        }

        private String Value { get; set; }

        public void BuildDestinationElement()
        {
            // Replaceables come first so the name, value and children of this element see them.
            foreach (var replaceable in Replaceables)
            {
                new ReplaceableNodeProcessor(DataSource, Session, this).Process(replaceable);
            }

            DestinationElement = new XElement(XName.Get(Name, Namespace));
            Value = NodeValue;
            if (HasValue)
            {
                DestinationElement.Add(Value);
            }

            foreach (var attributeMap in MapElement.Elements(XmlLanguage.AttributeElement))
            {
                AddAttribute(new XmlElementNode(attributeMap, DataSource, Session));
            }

            if (!HasInstructions)
            {
                BuildChildren(GetMapNodes());
                return;
            }

            foreach (var instruction in Instructions)
            {
                CreateProcessor(instruction.Name).Process(instruction);
            }
        }

        private void AddAttribute(XmlElementNode attributeNode)
        {
            var value = attributeNode.NodeValue;
            if (String.IsNullOrEmpty(value) && attributeNode.DoNotAddIfEmpty)
            {
                return;
            }

            DestinationElement.SetAttributeValue(XName.Get(attributeNode.Name, attributeNode.Namespace), value);
            _hasData |= !String.IsNullOrEmpty(value) && attributeNode.NodeHasNonConstantData;
        }

        private XmlNodeProcessor CreateProcessor(XName instruction)
        {
            if (instruction == XmlLanguage.ForEachElement)
            {
                return new ForEachNodeProcessor(DataSource, Session, this);
            }

            if (instruction == XmlLanguage.ForCountElement)
            {
                return new ForCountNodeProcessor(DataSource, Session, this);
            }

            return new SwitchNodeProcessor(DataSource, Session, this);
        }
    }
}
