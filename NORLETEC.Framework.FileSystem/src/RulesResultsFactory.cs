/*
 * Turns an analysis report into a RulesResults model. The summary values and rule file details are
 * copied from the report's analysis info, then each tagged rule message result is copied into a
 * new RuleResult and grouped under a RuleResultsByTag entry with its tag name. Callers pass either
 * a file name, which is opened and disposed here, or an already open report file that stays owned
 * by the caller.
 */
using System.Collections.Generic;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Models;

namespace NORLETEC.Framework.FileSystem
{
    public static class RulesResultsFactory
    {
        /// <summary>
        /// Creates the specified report filename.
        /// </summary>
        /// <param name="reportFilename">Name of the report filename.</param>
        /// <returns></returns>
        public static RulesResults Create(string reportFilename)
        {
            // The report file is disposed when this block exits, so the overload below must read
            // everything before returning; it does, since all values are copied into new objects.
            using (IReportFile reportFile = new ReportFile(reportFilename))
            {
                return Create(reportFile);
            }

        }
        /// <summary>
        /// Creates the specified report file.
        /// </summary>
        /// <param name="reportFile">The report file.</param>
        /// <returns></returns>
        public static RulesResults Create(IReportFile reportFile)
        {
            RulesResults results = new RulesResults();
            CreateSummary(reportFile, results);
            
            IEnumerable<ITaggedRMResult> tagList = reportFile.AnalysisInfo.TaggedRmResults;

            // Each tag yields one RuleResultsByTag, even when its result list is empty, in the
            // order the analysis info enumerates the tags.
            foreach(ITaggedRMResult taggedResult in tagList)
            {
                RuleResultsByTag taggedRule  = new RuleResultsByTag();
                taggedRule.TagName = taggedResult.TagName;
                foreach(IRMResult ruleResult in taggedResult.Results)
                {
                    // Copying field by field means the returned model keeps none of the report's
                    // IRMResult objects.
                    taggedRule.Results.Add(new RuleResult
                                               {
                                                   RuleLevel = ruleResult.RuleLevel,
                                                   RuleId = ruleResult.RuleId,
                                                   RuleIdEx = ruleResult.RuleIdEx,
                                                   ResponseText = ruleResult.ResponseText,
                                                   ResponseType = ruleResult.ResponseType,
                                                   ResponseFlags = ruleResult.ResponseFlags
                                               });
                }
                results.ResultsByTag.Add(taggedRule);
            }
            
            return results;
        }

        /// <summary>
        /// The counts are taken as stored in the report, not recomputed from the tagged results, so
        /// they need not match the number of RuleResult entries built above.
        /// </summary>
        private static void CreateSummary(IReportFile reportFile, RulesResults results)
        {
            results.Summary.LastRuleFile = reportFile.AnalysisInfo.LastRuleFile;
            results.Summary.LastRuleFileDescription = reportFile.AnalysisInfo.LastRuleFileDescription;
            results.Summary.ErrorCount = reportFile.AnalysisInfo.ErrorCount;
            results.Summary.WarningCount = reportFile.AnalysisInfo.WarningCount;
            results.Summary.InfoCount = reportFile.AnalysisInfo.InfoCount;
            results.Summary.CustomCount = reportFile.AnalysisInfo.CustomCount;
            results.Summary.ResponsesAcknowledgedCount = reportFile.AnalysisInfo.ResponsesAcknowledgedCount;
            results.Summary.PassedYes = reportFile.AnalysisInfo.PassedYes;
            results.Summary.PassedNo = reportFile.AnalysisInfo.PassedNo;
        }
    }
}
