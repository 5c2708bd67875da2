using System.Collections.Generic;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Creates a new config.ini and adds forms to its Pack by form id.
    /// </summary>
    public interface IConfigIniGenerator
    {
        void CreateNew(string mainForm);
        void CreateNew(string mainForm, string picklist);
        void CreateNew(string mainForm, string picklist, string pakName);
        void AddForms(IEnumerable<string> formIds);
        void AddForm(string formId);
    }
}
