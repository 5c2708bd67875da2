using System.Collections.Generic;

namespace NORLETEC.Framework.ReportUtils
{
    /// <summary>
    /// Writes a sketch into a report.
    /// </summary>
    public interface ISketchWriter
    {
        IEnumerable<Models.Error> Write(byte[] data);
    }
}
