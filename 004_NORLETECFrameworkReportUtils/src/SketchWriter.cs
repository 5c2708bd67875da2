namespace NORLETEC.Framework.ReportUtils
{
    using System.Collections.Generic;

    using NORLETEC.Framework.FileSystem;

    /// <summary>
    /// This class is responsible for writing a sketch to a report
    /// <remarks>
    ///     This class is outdated, a new solution has not yet been expanded for this particular solution.
    /// </remarks>
    /// </summary>
    public class SketchWriter : ISketchWriter
    {
        /// <summary>
        /// Gets the report file we are writing our sketch data to.
        /// </summary>
        public IReportFile ReportFile { get; private set; }

        /// <summary>
        /// Creates a new insatnce of the sketch writer
        /// </summary>
        /// <param name="reportFile">The report file we are writing our sketch to.</param>
        public SketchWriter(IReportFile reportFile)
        {
            ReportFile = reportFile;
        }

        /// <summary>
        /// Writes a the sketch data to a report.
        /// </summary>
        /// <param name="data">sketch data.</param>
        /// <returns>Any errors that may have occurred.</returns>
        public IEnumerable<Models.Error> Write(byte[] data)
        {
            // Nothing is written. Callers get null back, not an empty list.
            return null;
        }
    }
}
