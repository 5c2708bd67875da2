using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// A Replaceable map element: stores its evaluated value in the session under its name.
    /// </summary>
    internal class XmlReplaceableNode : XmlBaseNode
    {
        public XmlReplaceableNode(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
        }

        public void Process()
        {
            // The raw name is used: Name would expand a token that is already set to its old value.
            Session.Replaceables.UpdateValue(AttributeValue("name"), NodeValue);
        }
    }
}
