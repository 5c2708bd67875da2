using System.Collections.Generic;
using NORLETEC.Framework.ReportUtils.Models;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Writes images, their redirectors and their metadata into a report.
    /// </summary>
    public interface IImageWriter
    {
        IEnumerable<Error> Write(IEnumerable<LayoutInsertRecord> records);
        IEnumerable<Error> Write(LayoutInsertRecord layoutRecord);
    }
}
