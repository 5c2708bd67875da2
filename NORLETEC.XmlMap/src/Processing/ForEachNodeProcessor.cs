/*
 * Handles a for-each map element by wrapping it in an XmlForEachNode and handing it, with the
 * session and parent map node, to an iterator factory.
 */
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

#pragma warning disable SA1649

namespace NORLETEC.XmlMap.Processing
{
    internal class ForEachNodeProcessor : XmlNodeProcessor
    {
        public ForEachNodeProcessor(ISourceAdaptor source, TranslationSession session, XmlIdentifierBase parent)
            : base(source, session, parent)
        {
        }

        public override void Process(XElement mapElement)
        {
            var forEachNode = new XmlForEachNode(mapElement, this.DataSource, this.Session);
            // The factory is built on this processor's own data source, the same one the node was
            // created with.
            var iFactory = new SourceObjectIteratorFactory(this.DataSource);
            iFactory.IterateObjects(this.Session, forEachNode, this.ParentMapNode);
        }
    }
}
