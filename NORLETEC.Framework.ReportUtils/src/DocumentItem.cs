using NORLETEC.Framework.FileSystem;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Base for items built from one pak entry; NorletecDocument passes replicated indexes starting
    /// at 1.
    /// </summary>
    public abstract class DocumentItem : IDocumentItem
    {
        public abstract DocumentItemTypes Type { get; }
        public abstract string Name { get; protected set; }

        protected DocumentItem(INorletecDocument parent, IPakEntry pakEntry, int replicatedIndex)
        {
            Parent = parent;
            PakEntry = pakEntry;
            ReplicatedIndex = replicatedIndex;
        }
        public INorletecDocument Parent { get; private set; }
        public IPakEntry PakEntry { get; private set; }
        public int ReplicatedIndex { get; private set; }
    }
}
