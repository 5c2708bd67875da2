namespace NORLETEC.Framework.Models
{
    using System.Collections.Generic;

    using NORLETEC.Framework.FileSystem;

    /// <summary>
    /// The review results of a report: the summary of the last run and the results of each tag.
    /// </summary>
    public class RulesResults
    {
        public RulesResults()
        {
            Summary = new RulesResultsSummary();
            ResultsByTag = new List<RuleResultsByTag>();
        }

        public RulesResultsSummary Summary { get; set; }

        public List<RuleResultsByTag> ResultsByTag { get; set; }
    }

    /// <summary>
    /// The counts of the last review run.
    /// </summary>
    public class RulesResultsSummary
    {
        public string LastRuleFile { get; set; }
        public string LastRuleFileDescription { get; set; }
        public int ErrorCount { get; set; }
        public int WarningCount { get; set; }
        public int InfoCount { get; set; }
        public int CustomCount { get; set; }
        public int ResponsesAcknowledgedCount { get; set; }
        public bool PassedYes { get; set; }
        public bool PassedNo { get; set; }
    }

    /// <summary>
    /// The review results of one tag.
    /// </summary>
    public class RuleResultsByTag
    {
        public RuleResultsByTag()
        {
            Results = new List<RuleResult>();
        }

        public string TagName { get; set; }

        public List<RuleResult> Results { get; set; }
    }

    /// <summary>
    /// One review rule's result for a tag.
    /// </summary>
    public class RuleResult
    {
        public RMRuleLevels RuleLevel { get; set; }
        public int RuleId { get; set; }
        public int RuleIdEx { get; set; }
        public string ResponseText { get; set; }
        public short ResponseType { get; set; }
        public short ResponseFlags { get; set; }
    }
}
