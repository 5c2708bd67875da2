/*
 * Read-only view over a list of forms, with lookup by form identifier.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;

namespace NORLETEC.Framework.Forms
{
    public class ReadOnlyFormCollection
        : ReadOnlyCollection<Form>
    {
        public ReadOnlyFormCollection(IList<Form> list)
            : base(list)
        {
        }

        public Form this[string formId]
        {
            get
            {
                // Case-insensitive FormId match; returns the first hit and throws if none matches.
                return this.First(x => 0 == string.Compare(x.FormId, formId, true));
            }
        }
    }
}
