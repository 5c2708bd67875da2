namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// What a config.ini needs of a form: its id, its command line and whether it replicates.
    /// </summary>
    public class FormInfo
    {
        public string FormId { get; set; }
        public string CommandLine { get; set; }
        public bool IsReplicable { get; set; }
    }
}
