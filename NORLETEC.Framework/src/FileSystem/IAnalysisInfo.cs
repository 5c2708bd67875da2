using System.Collections.Generic;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// The severity of a review rule.
    /// </summary>
    public enum RMRuleLevels : short
    {
        Error = 1,
        Warning = 2,
        Info = 3,
        Custom = 4,
    }

    /// <summary>
    /// The summary and results of the last review run stored in a report.
    /// </summary>
    public interface IAnalysisInfo
    {
        IReportFile Parent { get; }
        string LastRuleFile { get; }
        string LastRuleFileDescription { get; }
        int ErrorCount { get; }
        int WarningCount { get; }
        int InfoCount { get; }
        int CustomCount { get; }
        int ResponsesAcknowledgedCount { get; }
        bool PassedYes { get; }
        bool PassedNo { get; }
        IRMResultList Results { get; }
        string AnalysisErrorsPath { get; }
        IEnumerable<ITaggedRMResult> TaggedRmResults { get; }
    }

    /// <summary>
    /// The addendum text of a tag, as RTF and as plain text.
    /// </summary>
    public interface IAddendumData
    {
        string HeaderRTF { get; set; }
        string HeaderText { get; }
        string BodyRTF { get; set; }
        string BodyText { get; }
        bool IsEmpty { get; }
    }

    /// <summary>
    /// Data that a tag points to elsewhere in the report (an image, a drawing or a map).
    /// </summary>
    public interface IRedirectedData
    {
    }
}
