/*
 * An ordered, editable list of Form objects that adds nothing to Collection<Form>.
 */
using System.Collections.ObjectModel;

namespace NORLETEC.Framework.Forms
{
    public class FormCollection
        : Collection<Form>
    {
        public FormCollection() 
            : base()
        {
        }
    }
}
