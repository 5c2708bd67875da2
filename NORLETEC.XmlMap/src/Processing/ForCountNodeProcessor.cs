/*
 * Expands a counted loop: for each map node of the parent, one destination element is built per
 * index in the loop's range, and the current index is published to the session as %LOOP_INDEX%.
 */
using System.Globalization;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

#pragma warning disable SA1649

namespace NORLETEC.XmlMap.Processing
{
    internal class ForCountNodeProcessor : XmlNodeProcessor
    {
        public ForCountNodeProcessor(ISourceAdaptor source, TranslationSession session, XmlIdentifierBase parent)
            : base(source, session, parent)
        {
        }

        public override void Process(XElement mapElement)
        {
            var forCountNode = new XmlForCountNode(mapElement, this.DataSource, this.Session);

            foreach (var forCountMapNode in this.ParentMapNode.GetMapNodes())
            {
                // Both bounds are inclusive, so 1 to 3 gives three passes and a start above the
                // end gives none.
                for (int i = forCountNode.StartingIndex; i <= forCountNode.EndingIndex; i++)
                {
                    // Set before the element is built so it sees this pass's index; invariant
                    // culture keeps locale formatting out of the value.
                    this.UpdateSessionReplaceables(i);
                    var childNode = new XmlElementNode(forCountMapNode, this.DataSource, this.Session);
                    childNode.BuildDestinationElement();

                    // An element marked DoNotAddIfEmpty is dropped when it has no data, no
                    // children and no value.
                    if (childNode.DoNotAddIfEmpty)
                    {
                        if (childNode.HasData || childNode.HasChildren || childNode.HasValue)
                        {
                            this.ParentMapNode.AddChild(childNode);
                        }
                    }
                    else
                    {
                        this.ParentMapNode.AddChild(childNode);
                    }
                }
            }
        }

        private void UpdateSessionReplaceables(int index)
        {
            this.Session.Replaceables.UpdateValue("%LOOP_INDEX%", index.ToString(CultureInfo.InvariantCulture));
        }
    }
}
