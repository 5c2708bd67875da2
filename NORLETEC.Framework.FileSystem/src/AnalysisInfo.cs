/*
 * Holds the summary of an analysis run (rule file, counts of each result kind, pass flags) for one
 * report file, and lazily gathers the tagged result lists kept under that file's errors folder.
 * The first read of TaggedRmResults changes the parent's working directory to that folder, walks
 * its file entries with FindFirst and FindNext, and builds one tagged result list per entry name;
 * later reads return the cached list.
 */
using System.Collections.Generic;

namespace NORLETEC.Framework.FileSystem
{
    public class AnalysisInfo : IAnalysisInfo
    {
        private IList<ITaggedRMResult> _taggedRmResults;

        public IReportFile Parent { get; private set; }

        public AnalysisInfo()
        {
            LastRuleFileDescription = string.Empty;
            LastRuleFile = string.Empty;
        }

        public AnalysisInfo(IReportFile parent)
        {
            LastRuleFileDescription = string.Empty;
            LastRuleFile = string.Empty;
            Parent = parent;
        }

        public string LastRuleFile { get; internal set; }

        public string LastRuleFileDescription { get; internal set; }

        public int ErrorCount { get; internal set; }

        public int WarningCount { get; internal set; }

        public int InfoCount { get; internal set; }

        public int CustomCount { get; internal set; }

        public int ResponsesAcknowledgedCount { get; internal set; }

        public bool PassedYes { get; internal set; }

        public bool PassedNo { get; internal set; }

        public IRMResultList Results { get; internal set; }

        /// <summary>
        /// Gets the path to the analysis errors rapid folder.
        /// </summary>
        public string AnalysisErrorsPath
        {
            get
            {
                // Reads the description from the parent's default config INI rather than from this
                // instance's LastRuleFileDescription, so Parent must be set.
                return string.Format(@"\ANALYSIS\{0}\ERRORS2", Parent.DefaultConfigIniFile.LastRuleFileDescription);
            }
        }

        public IEnumerable<ITaggedRMResult> TaggedRmResults
        {
            get
            {
                BuildTaggedRmResults();

                return _taggedRmResults;
            }
        }

        private void BuildTaggedRmResults()
        {
            // The list is cached after the first build, even when it is empty, so entries added to
            // the file later are not picked up.
            if (_taggedRmResults != null)
            {
                return;
            }

            _taggedRmResults = new List<ITaggedRMResult>();
            // This leaves the parent's working directory at the errors folder after the build.
            Parent.ChDir(AnalysisErrorsPath);

            string tag = Parent.FindFirst("*", FindFirstFlags.Files | FindFirstFlags.System);
            while(!string.IsNullOrEmpty(tag))
            {
                _taggedRmResults.Add(new TaggedRMResult(RMResultBuilder.BuildRMResultList(Parent, tag)){TagName = tag});
                tag = Parent.FindNext();
            }
        }
    }
}
