/*
 * Handles a switch map element by wrapping it in an XmlSwitchNode, built from the data source and
 * session.
 */
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

#pragma warning disable SA1649

namespace NORLETEC.XmlMap.Processing
{
    internal class SwitchNodeProcessor : XmlNodeProcessor
    {
        public SwitchNodeProcessor(ISourceAdaptor source, TranslationSession session, XmlIdentifierBase parent)
            : base(source, session, parent)
        {
        }

        public override void Process(XElement mapElement)
        {
            var switchNode = new XmlSwitchNode(mapElement, this.DataSource, this.Session);
            // Only this call receives the parent map node, so the switch node does its processing
            // against that parent.
            switchNode.Process(this.ParentMapNode);
        }
    }
}
