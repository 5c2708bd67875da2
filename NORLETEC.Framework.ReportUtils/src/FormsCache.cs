/*
 * Resolves a data storage name to the form that stores it, returning the form inside a
 * PakBuilderEntry along with which numbered copy matched. It first asks the form file manager by
 * form name. Failing that, it loads each known form file in turn and compares its common root, or
 * the command-line argument that root points to, against the name.
 */
using System.Collections.Generic;
using NORLETEC.Framework.Forms;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Helper for getting a PakBuilderEntry and its associated IForm for a data storage name.
    /// </summary>
    public class FormsCache
    {
        private readonly IFormFileManager _formFileManager;

        private Dictionary<string, IForm> _formsDict = new Dictionary<string, IForm>();
        public FormsCache(IFormFileManager formFileManager)
        {
            _formFileManager = formFileManager;
        }

        /// <summary>
        /// Returns null when nothing matches; Iteration is set only for a %NUM% match, else -1.
        /// </summary>
        public PakBuilderEntry GetPakBuilderEntry(string dataStorage)
        {
            var entry = new PakBuilderEntry();
            entry.DataStorage = dataStorage;
            entry.Iteration = -1;

            entry.TheForm = null;
            entry.TheForm = _formFileManager.GetFormByFormname(dataStorage, false);
            if (null != entry.TheForm)
            {
                return entry;
            }

            foreach (var formFilename in _formFileManager.FormFilenames)
            {
                entry.TheForm = new Form(formFilename);
                // The direct common-root comparison is case-sensitive, unlike the two comparisons
                // below.
                if (string.Compare(entry.TheForm.CommonRoot, dataStorage) == 0)
                {
                    return entry;
                }
                else if (-1 != entry.TheForm.CommonRoot.IndexOf('@')
                  && entry.TheForm.CommandLine.Count > 1)
                {
                    int nPos = 0;
                    // A root such as @1 becomes index 1 into the form's command line, which must
                    // hold more than one element to get here.
                    if (int.TryParse(entry.TheForm.CommonRoot.Replace("@", string.Empty), out nPos))
                    {
                        string strPath = entry.TheForm.CommandLine[nPos];

                        if (-1 != strPath.IndexOf("%NUM%"))
                        {
                            // Copies 1 through 98 are tried case-insensitively; with argument
                            // COMP%NUM% and name comp3, the third attempt matches and Iteration
                            // becomes 3.
                            for (int ii = 1; ii < 99; ii++)
                            {
                                string strRebuilt = strPath.Replace("%NUM%", ii.ToString());
                                if (string.Compare(strRebuilt, dataStorage, true) == 0)
                                {
                                    entry.Iteration = ii;
                                    return entry;
                                }
                            }
                        }
                        else
                        {
                            if (string.Compare(strPath, dataStorage, true) == 0)
                            {
                                return entry;
                            }
                        }
                    }
                }
            }
            return null;
        }
    }
}
