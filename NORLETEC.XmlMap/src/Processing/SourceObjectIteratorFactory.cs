/*
 * Expands a for-each node. For each map node under the parent, it picks the iterator registered
 * for the for-each node's object type, initializes it, and adds the elements it builds as children
 * of the parent. There is one iterator instance per type, and it is re-initialized for every map
 * node.
 */
using System;
using System.Collections.Generic;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    internal class SourceObjectIteratorFactory
    {
        private readonly Dictionary<XmlMapObjectType, SourceObjectIterator> _iterStrategies;

        public SourceObjectIteratorFactory(ISourceAdaptor source)
        {
            _iterStrategies = new Dictionary<XmlMapObjectType, SourceObjectIterator>
            {
                {XmlMapObjectType.Comparable, new ComparableIterator()}
            };

            Source = source;
        }

        private ISourceAdaptor Source { get; set; }

        public void IterateObjects(TranslationSession session, XmlForEachNode forEachNode, XmlIdentifierBase parentMapNode)
        {
            if (null == forEachNode) { throw new ArgumentNullException("forEachNode", "null XmlForEachNode parameter encountered"); }
            if (null == parentMapNode) { throw new ArgumentNullException("parentMapNode", "null parentMapNode parameter encountered"); }

            foreach (var mapNode in parentMapNode.GetMapNodes())
            {
                // Only Comparable is registered, so any other object type throws
                // KeyNotFoundException here.
                var iterator = _iterStrategies[forEachNode.ObjectType];
                iterator.Initialize(session, Source, forEachNode);

                XmlElementNode builtElement = null;
                // threshold counts consecutive null results, and four in a row end the loop. x
                // counts only built elements. For example, with Count 2 and both items built, x
                // reaches 2 and the loop stays open, then four nulls past the end stop it.
                var threshold = 0;
                var x = 0;
                
                // This call to BuildNext() creates a new XmlElementNode 
                // builtElement variable that is used always.
                while (x <= iterator.Count && threshold < 4)
                {
                    builtElement = iterator.BuildNext(mapNode);
                    if(null == builtElement)
                    {
                        ++threshold;
                        continue;
                    }

                    threshold = 0;
                    // An element marked DoNotAddIfEmpty is dropped only when it has no data, no
                    // children and no value.
                    if (builtElement.DoNotAddIfEmpty)
                    {
                        if (builtElement.HasData || builtElement.HasChildren || builtElement.HasValue)
                        {
                            parentMapNode.AddChild(builtElement);
                        }
                    }
                    else
                    {
                        parentMapNode.AddChild(builtElement);
                    }

                    x++;
                }
            }
        }

        /// <summary>
        /// Returns the largest comparable count across every XmlMapObjectSubtype value, Invalid
        /// included. It asks the source twice for each subtype that exceeds the current maximum.
        /// </summary>
        private Int32 GetHighestCompTotal()
        {
            Int32 highestCompTotal = 0;

            foreach (var area in (XmlMapObjectSubtype[])Enum.GetValues(typeof(XmlMapObjectSubtype)))
            {
                highestCompTotal = (Source.ComparableCount(area) > highestCompTotal) ? 
                    Source.ComparableCount(area) : 
                    highestCompTotal;
            }

            return highestCompTotal;
        }
    }
}
