using System;
using System.Collections.Generic;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// A map node that owns an output element: its Element children are the map nodes built under
    /// it, and built children are added to its DestinationElement.
    /// </summary>
    internal class XmlIdentifierBase : XmlBaseNode
    {
        public XmlIdentifierBase(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
        }

        /// <summary>
        /// Null until the node is built.
        /// </summary>
        public XElement DestinationElement { get; protected set; }

        public IEnumerable<XElement> GetMapNodes()
        {
            return MapElement.Elements(XmlLanguage.ElementElement);
        }

        public void AddChild(XmlElementNode child)
        {
            DestinationElement.Add(child.DestinationElement);
        }

        /// <summary>
        /// Builds each map node and adds it, dropping a DoNotAddIfEmpty element that came out
        /// with no data, children or value.
        /// </summary>
        public void BuildChildren(IEnumerable<XElement> mapNodes)
        {
            foreach (var mapNode in mapNodes)
            {
                var child = new XmlElementNode(mapNode, DataSource, Session);
                child.BuildDestinationElement();

                if (!child.DoNotAddIfEmpty || child.HasData || child.HasChildren || child.HasValue)
                {
                    AddChild(child);
                }
            }
        }
    }
}
