/*
 * The abstract contract for iterating source objects of one kind. Initialize binds a session, a
 * source and a for-each node. BuildNext then yields successive destination elements or null,
 * BuildItem builds the one at a given index, and Reset restarts the sequence.
 */
using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    internal abstract class SourceObjectIterator
    {
        public abstract Int32 Count { get; }
        public abstract void Initialize(TranslationSession session, ISourceAdaptor source, XmlForEachNode forEachNode);
        public abstract void Reset();

        public abstract XmlElementNode BuildNext(XElement elementMap);

        public abstract XmlElementNode BuildItem(Int32 index, XElement elementMap);
    }
}
