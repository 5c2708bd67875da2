using System;

namespace NORLETEC.Framework.SOA
{
    /// <summary>
    /// A message for the caller to report, with its severity and the exception behind it.
    /// </summary>
    public class StatusMessage
    {
        public StatusSeverity Severity { get; set; }
        public string Text { get; set; }
        public Exception Exception { get; set; }
    }
}
