/*
 * The abstract base for processors that handle one kind of map element. The constructor captures
 * the source adaptor, the session and the parent identifier node, and all three must be non-null.
 * Process is then given the map element to act on in that context.
 */
using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    internal abstract class XmlNodeProcessor
    {
        protected XmlNodeProcessor(ISourceAdaptor source, TranslationSession session, XmlIdentifierBase parent)
        {
            if (null == source) { throw new ArgumentNullException("source", "null ISourceAdaptor encountered."); }
            if (null == session) { throw new ArgumentNullException("session", "null ISourceAdaptor encountered."); }
            if (null == parent) { throw new ArgumentNullException("parent", "null ISourceAdaptor encountered."); }

            DataSource = source;
            Session = session;
            ParentMapNode = parent;
        }

        protected ISourceAdaptor DataSource { get; private set; }

        protected TranslationSession Session { get; private set; }

        protected XmlIdentifierBase ParentMapNode { get; private set; }

        public abstract void Process(XElement mapElement);
    }
}
