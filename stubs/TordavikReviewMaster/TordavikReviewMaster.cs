// Stand-in for the review-master rules-engine COM server (NORLETEC.TordavikReviewMaster.Interop),
// which is not to be had here. Written from its one caller (NORLETEC.UAD's TordavikReviewMaster
// wrapper), it holds only the members that wrapper calls. It runs plain text rule files against a
// report file read through the RapidFileX stand-in.
//
// A rule file (*.rul) sits in the folder given to Init. Each line is one of:
//   ; a comment (blank lines are skipped too)
//   DESCRIPTION=<text>                  the rule set's description
//   <ERROR|WARNING|INFO|CUSTOM> <tag path> <pattern>
// A rule fails when the text of the tag (empty when the tag is missing) does not match the
// regular expression; each failure counts under its severity. A report passes when no ERROR rule
// fails.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using NORLETEC.RapidFileX.Interop;

namespace NORLETEC.TordavikReviewMaster.Interop
{
    public enum tagRMasterInit
    {
        RMASTER_INIT_FAILED = 0,
        RMASTER_INIT_SUCCESS = 1,
    }

    public enum tagRMasterBool
    {
        RMASTER_FALSE = 0,
        RMASTER_TRUE = 1,
    }

    public enum tagRMasterLastErrors
    {
        RMASTER_ERROR_NONE = 0,
        RMASTER_ERROR_NOT_INITIALIZED,
        RMASTER_ERROR_RULE_FOLDER_NOT_FOUND,
        RMASTER_ERROR_RULE_FILE_NOT_FOUND,
        RMASTER_ERROR_BAD_RULE,
        RMASTER_ERROR_REPORT_FILE,
    }

    public class RMasterClass
    {
        private string _ruleFolder;
        private List<string> _ruleFiles = new List<string>();
        private Dictionary<string, int> _counts = new Dictionary<string, int>();

        public RMasterClass()
        {
            UnInit();
        }

        /// <summary>Opens the rule folder and lists its rule files.</summary>
        public int Init(string ruleFilePath)
        {
            UnInit();
            if (string.IsNullOrEmpty(ruleFilePath) || !Directory.Exists(ruleFilePath))
            {
                LastError = tagRMasterLastErrors.RMASTER_ERROR_RULE_FOLDER_NOT_FOUND;
                return (int)tagRMasterInit.RMASTER_INIT_FAILED;
            }
            _ruleFolder = ruleFilePath;
            _ruleFiles = Directory.GetFiles(ruleFilePath, "*.rul").Select(Path.GetFileName).OrderBy(x => x).ToList();
            return (int)tagRMasterInit.RMASTER_INIT_SUCCESS;
        }

        /// <summary>
        /// Initialises for an application: the rule folder is the folder of the rule files the
        /// application keeps, here its id taken as that folder. No user interface is shown.
        /// </summary>
        public int InitializeEx(string appId, int uiParam, int allowUI, object callback)
        {
            return Init(appId);
        }

        /// <summary>Nothing is installed, so the requirements hold when the application's rule folder exists.</summary>
        public int TestSystemRequirements(string appId, int uiParam, int allowUI, object updater)
        {
            return (int)(Directory.Exists(appId ?? string.Empty) ? tagRMasterBool.RMASTER_TRUE : tagRMasterBool.RMASTER_FALSE);
        }

        public void UnInit()
        {
            _ruleFolder = null;
            _ruleFiles = new List<string>();
            _counts = new Dictionary<string, int>();
            Description = string.Empty;
            PassFail = tagRMasterBool.RMASTER_FALSE;
            LastError = tagRMasterLastErrors.RMASTER_ERROR_NONE;
        }

        /// <summary>Runs one rule file of the rule folder against a report file.</summary>
        public tagRMasterBool RunRules(string sReportFile, string sRuleFile)
        {
            _counts = new Dictionary<string, int>();
            Description = string.Empty;
            PassFail = tagRMasterBool.RMASTER_FALSE;
            if (null == _ruleFolder)
            {
                LastError = tagRMasterLastErrors.RMASTER_ERROR_NOT_INITIALIZED;
                return tagRMasterBool.RMASTER_FALSE;
            }
            string rulePath = Path.Combine(_ruleFolder, sRuleFile ?? string.Empty);
            if (!File.Exists(rulePath))
            {
                LastError = tagRMasterLastErrors.RMASTER_ERROR_RULE_FILE_NOT_FOUND;
                return tagRMasterBool.RMASTER_FALSE;
            }

            var report = new RapidFileClass();
            int handle = report.OpenFile(sReportFile, tagRapidOpenModes.rapidRQ, string.Empty);
            if (0 == handle)
            {
                LastError = tagRMasterLastErrors.RMASTER_ERROR_REPORT_FILE;
                return tagRMasterBool.RMASTER_FALSE;
            }
            try
            {
                Description = Path.GetFileNameWithoutExtension(rulePath);
                foreach (string rawLine in File.ReadAllLines(rulePath))
                {
                    string line = rawLine.Trim();
                    if (0 == line.Length || line.StartsWith(";"))
                        continue;
                    if (line.StartsWith("DESCRIPTION=", StringComparison.OrdinalIgnoreCase))
                    {
                        Description = line.Substring("DESCRIPTION=".Length).Trim();
                        continue;
                    }
                    string[] parts = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                    string severity = parts[0].ToUpperInvariant();
                    if (parts.Length < 3 || !(severity == "ERROR" || severity == "WARNING" || severity == "INFO" || severity == "CUSTOM"))
                    {
                        LastError = tagRMasterLastErrors.RMASTER_ERROR_BAD_RULE;
                        return tagRMasterBool.RMASTER_FALSE;
                    }
                    if (!Regex.IsMatch(report.ReadTag(handle, parts[1]) ?? string.Empty, parts[2]))
                    {
                        _counts[severity] = Count(severity) + 1;
                    }
                }
            }
            catch (ArgumentException)
            {
                // a pattern that is no regular expression
                LastError = tagRMasterLastErrors.RMASTER_ERROR_BAD_RULE;
                return tagRMasterBool.RMASTER_FALSE;
            }
            finally
            {
                report.CloseFile(handle);
            }

            LastError = tagRMasterLastErrors.RMASTER_ERROR_NONE;
            PassFail = 0 == ErrorCount ? tagRMasterBool.RMASTER_TRUE : tagRMasterBool.RMASTER_FALSE;
            return tagRMasterBool.RMASTER_TRUE;
        }

        private int Count(string severity)
        {
            int count;
            return _counts.TryGetValue(severity, out count) ? count : 0;
        }

        public int RuleFileCount { get { return _ruleFiles.Count; } }

        public string get_RuleFile(int nIdx)
        {
            return _ruleFiles[nIdx];
        }

        public string Description { get; private set; }
        public int CustomMsgCount { get { return Count("CUSTOM"); } }
        public int ErrorCount { get { return Count("ERROR"); } }
        public int InfoCount { get { return Count("INFO"); } }
        public int WarningCount { get { return Count("WARNING"); } }
        public tagRMasterBool PassFail { get; private set; }
        public tagRMasterLastErrors LastError { get; private set; }
    }
}
