/*
 * Stands in for a form pak entry whose form the form file manager cannot find, keeping its name
 * and replicated index.
 */
using NORLETEC.Framework.FileSystem;

namespace NORLETEC.Framework.ReportUtils
{
    public class MissingFormDocumentItem : BaseFormDocumentItem, IMissingFormDocumentItem
    {
        public MissingFormDocumentItem(INorletecDocument parent, IPakEntry pakEntry, int replicatedIndex)
            : base(parent, pakEntry, replicatedIndex)
        {

        }

        public override DocumentItemTypes Type { get { return DocumentItemTypes.MissingForm; } }
    }
}
