/*
 * Builds a case-insensitive lookup of form id, command line and replicated flag from every form
 * file the form file manager lists.
 */
namespace NORLETEC.Framework.ReportUtils
{
    using System.Collections.Generic;
    using System.Linq;
    using Forms;
    using Models;

    public class PersistedFormInfoRepository : IFormInfoRepository
    {
        public IDictionary<string, FormInfo> Infos { get; set; }

        public PersistedFormInfoRepository(IFormFileManager formFileManager)
        {
            Infos = new Dictionary<string, FormInfo>();
            foreach (var formFilename in formFileManager.FormFilenames)
            {
                var peekInfo = formFileManager.PeekFormByFilename(formFilename, false);
                // Only the first file seen for a form id is kept. The dictionary's own keys are
                // case-sensitive, so ids that differ only by case are each stored.
                if (!Infos.ContainsKey(peekInfo.FormId))
                {
                    Infos.Add(peekInfo.FormId, new FormInfo { FormId = peekInfo.FormId, CommandLine = peekInfo.CommandLine, IsReplicable = peekInfo.FormHeader.IsReplicated });
                }
            }
        }

        public FormInfo this[string formId]
        {
            // Does a linear case-insensitive scan. An unknown id yields the default pair, whose
            // Value is default(FormInfo).
            get { return Infos.FirstOrDefault(p => 0 == string.Compare(formId, p.Key, System.StringComparison.OrdinalIgnoreCase)).Value; }
        }
    }
}
