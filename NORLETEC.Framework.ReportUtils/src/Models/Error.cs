using System;

namespace NORLETEC.Framework.ReportUtils.Models
{
    /// <summary>
    /// An error met while writing into a report, with the exception behind it when there is one.
    /// </summary>
    public class Error
    {
        public string Description { get; set; }
        public Exception Exception { get; set; }
    }
}
