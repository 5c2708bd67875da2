namespace NORLETEC.Framework.ReportUtils
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using NORLETEC.Framework.FileSystem;

    /// <summary>
    /// This class is responsible for writing a sketch to a report
    /// <remarks>
    ///     This class is outdated, a new solution has not yet been expanded for this particular solution.
    /// </remarks>
    /// </summary>
    public class SketchWriter : ISketchWriter
    {
        private const string SketchTag = @"\DATA\FLOORPLANPAGE1\DRAW_FILE.1";
        private const string SketchRaster = "RASTER.1";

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
            var errors = new List<Models.Error>();
            try
            {
                // As the MISMO import writes a sketch: the drawing tag of the sketch form, with
                // the drawing flag and format 12288, names the raster stream that holds
                // the sketch, and the sketch form joins the pack once.
                ITagInfo tagInfo = new TagInfo
                {
                    DataStream = new NORLETECCompoundStream { Name = SketchTag, TagData = SketchRaster, Flags = (ushort)FieldFlags.Drawing, Format = 12288 }
                };
                ReportFile.WriteTagInfo(SketchTag, tagInfo, TagOptions.TagStream);
                ReportFile.WriteStream(new NORLETECCompoundStream(string.Format(RedirectedImageData.DrawingWMFPathTempl, SketchRaster), data));

                var config = ReportFile.DefaultConfigIniFile;
                if (!config.PakEntryList.Any(f => f.CommandLineText.ToUpper().Contains("FLOORPLANPAGE1")))
                {
                    config.PakEntryList.Add(new PakEntry(string.Format("SKETCH,FLOORPLANPAGE1,{0},Company_Logo_1", config.Primary)));
                }
            }
            catch (Exception ex)
            {
                errors.Add(new Models.Error { Description = string.Format("Unhandled exception attempting to write sketch. '{0}'", ex.Message), Exception = ex });
            }

            return errors;
        }
    }
}
