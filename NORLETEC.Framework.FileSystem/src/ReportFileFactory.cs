/*
 * Opens report files by name, using read-write access when no flag is given.
 */
using System;

namespace NORLETEC.Framework.FileSystem
{
    public class ReportFileFactory : IReportFileFactory
    {
        #region IReportFileFactory Members

        /// <summary>
        /// With no flag given, the existing file is opened.
        /// </summary>
        public IReportFile Create(string reportFileName)
        {
            return Create(reportFileName, LegacyOpenFlags.OpenReadWrite);
        }

        public IReportFile Create(string reportFileName, LegacyOpenFlags openFlag)
        {
            // A null or empty name is rejected with an ArgumentNullException naming the parameter,
            // before any file is touched.
            if (String.IsNullOrEmpty(reportFileName))
            {
                throw new ArgumentNullException("reportFileName");
            }

            IReportFile reportFile = new ReportFile(reportFileName, openFlag);
            return reportFile;
        }

        #endregion
    }
}
