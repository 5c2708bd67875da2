/*
 * Walks the comparables of one subtype from a source adaptor and builds one destination element
 * per comparable from a map element. Initialize must run first to supply the session, the source
 * and the for-each node. BuildNext then advances an internal index. Before each build, BuildItem
 * publishes the comparable's number, path and folder as session replaceables. After every
 * BuildNext call, the number and path replaceables are removed again.
 */
using System;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;
using System.Globalization;
using System.IO;

namespace NORLETEC.XmlMap.Processing
{
    internal class ComparableIterator : SourceObjectIterator
    {
        private const Char TagPathBackslash = '\\';

        public ComparableIterator()
        {
            DataSource = null;
            ResetIndex();
        }

        /// <summary>
        /// Asks the source how many comparables exist of the for-each node's subtype, so it needs
        /// Initialize to have set DataSource and ForEachNode.
        /// </summary>
        public override int Count
        {
            get { return DataSource.ComparableCount(ComparableType); }
        }

        private XmlMapObjectSubtype ComparableType
        {
            get
            {
                if (null == ForEachNode)
                {
                    throw new InvalidOperationException("null ForEachNode property in ComparableIterator encountered");
                }

                return ForEachNode.ObjectSubType;
            }
        }

        /// <summary>
        /// The offset added to the zero-based index to form the published comparable number.
        /// </summary>
        private Int32 StartingIndex
        {
            get
            {
                if (null == ForEachNode)
                {
                    throw new InvalidOperationException("null ForEachNode property in ComparableIterator encountered");
                }

                return ForEachNode.StartingIndex;
            }
        }

        private ISourceAdaptor DataSource { get; set; }

        private TranslationSession Session { get; set; }

        private Int32 CurrentIndex { get; set; }

        private XmlForEachNode ForEachNode { get; set; }

        public override void Initialize(TranslationSession session
            , ISourceAdaptor source
            , XmlForEachNode forEachNode)
        {
            if (session == null) { throw new ArgumentNullException("session", "new TranslationSession encountered"); }
            if (source == null) { throw new ArgumentNullException("source", "null ISourceAdaptor encountered"); }
            if (forEachNode == null) { throw new ArgumentNullException("forEachNode", "null XmlForEachNode encountered"); }

            Session = session;
            ForEachNode = forEachNode;
            DataSource = source;

            // Reset puts the index back to 0, so the same iterator instance can be reused for
            // another map node.
            Reset();
        }

        public override void Reset()
        {
            ResetIndex();
        }

        /// <summary>
        /// Returns null once the index reaches Count. It also returns null when BuildItem skips an
        /// index with no path, and in that case the index still advances. The replaceables are
        /// cleared after every call, even when nothing was built.
        /// </summary>
        public override XmlElementNode BuildNext(XElement elementMap)
        {
            XmlElementNode builtElement = null;

            if (CurrentIndex < Count)
            {
                builtElement = BuildItem(CurrentIndex, elementMap);
                CurrentIndex++;
            }

            ClearSessionReplaceables();
            return builtElement;
        }

        public override XmlElementNode BuildItem(Int32 index, XElement elementMap)
        {
            if (null == elementMap)
            {
                throw new ArgumentNullException("elementMap", "null XElement object encountered");
            }

            // Reading ComparableType here also throws InvalidOperationException when ForEachNode
            // was never set.
            if (null == Session || ComparableType == XmlMapObjectSubtype.Invalid || null == DataSource)
            {
                throw new InvalidOperationException("Critical element is not properly initialized.  Did you initialize the object before using it?");
            }

            XmlElementNode builtElement = null;
            var path = DataSource.ComparablePath(ComparableType, index);

            // A null or empty path means the source has no comparable at that index, so null is
            // returned and the session is not updated.
            if (!String.IsNullOrEmpty(path))
            {
                // The replaceables are set before the element is built, so values resolved during
                // BuildDestinationElement see this comparable's number, path and folder.
                UpdateSessionReplaceables(index, path);

                // builtElement created here
                builtElement = new XmlElementNode(elementMap, DataSource, Session);
                builtElement.BuildDestinationElement();
            }

            return builtElement;
        }

        private static string RemoveTrailingBackslash(String path)
        {
            return path.TrimEnd(TagPathBackslash);
        }

        private void ResetIndex()
        {
            CurrentIndex = 0;
        }

        private void UpdateSessionReplaceables(Int32 index, String compPath)
        {
            // For example, index 2 with StartingIndex 1 publishes "3". The invariant culture keeps
            // the digits free of culture-specific formatting.
            var compNumber = index + StartingIndex;
            Session.Replaceables.UpdateValue(ReplaceablesList.ComparableNumber, compNumber.ToString(CultureInfo.InvariantCulture));

            // Trailing backslashes are stripped so that Path.GetFileName returns the last folder
            // name. For example, "a\b\Comp3\" gives the path "a\b\Comp3" and the folder "Comp3".
            var path = ComparableIterator.RemoveTrailingBackslash(compPath);
            Session.Replaceables.UpdateValue(ReplaceablesList.ComparablePath, path);

            var folder = Path.GetFileName(path);
            Session.Replaceables.UpdateValue(ReplaceablesList.ComparableFolder, folder);
        }

        /// <summary>
        /// Only the number and path are removed. ComparableFolder keeps its last value until the
        /// next update overwrites it.
        /// </summary>
        private void ClearSessionReplaceables()
        {
            Session.Replaceables.RemoveValue(ReplaceablesList.ComparablePath);
            Session.Replaceables.RemoveValue(ReplaceablesList.ComparableNumber);
        }
    }
}
