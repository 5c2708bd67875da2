/*
 * Shared base for form, missing-form and attachment items that fixes each item's Name to its pak
 * entry's moniker at construction.
 */
using NORLETEC.Framework.FileSystem;

namespace NORLETEC.Framework.ReportUtils
{
    public abstract class BaseFormDocumentItem : DocumentItem
    {
        protected BaseFormDocumentItem(INorletecDocument parent, IPakEntry pakEntry, int replicatedIndex)
            : base(parent, pakEntry, replicatedIndex)
        {
            Name = pakEntry.Moniker;
        }
        public override string Name { get; protected set; }
    }
}
