/*
 * Processes a replaceable map element by wrapping it in an XmlReplaceableNode and running it
 * against the current data source and session.
 */
using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

#pragma warning disable SA1649

namespace NORLETEC.XmlMap.Processing
{
    internal class ReplaceableNodeProcessor : XmlNodeProcessor
    {
        public ReplaceableNodeProcessor(ISourceAdaptor source, TranslationSession session, XmlIdentifierBase parent)
            : base(source, session, parent)
        {
        }

        public override void Process(XElement mapElement)
        {
            // A null element is rejected with ArgumentNullException naming the parameter, before
            // any node is built.
            if (mapElement == null)
            {
                throw new ArgumentNullException("mapElement", "null XElement encountered");
            }

            var replaceableNode = new XmlReplaceableNode(mapElement, this.DataSource, this.Session);
            replaceableNode.Process();
        }
    }
}
