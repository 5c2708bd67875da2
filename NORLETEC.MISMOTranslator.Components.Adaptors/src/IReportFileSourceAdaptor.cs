namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Runtime.InteropServices;

    using NORLETEC.Framework.Forms;
    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// Defines the interface methods and properties of a ReportFileSourceAdaptor
    /// </summary>
    [ComVisible(true)]
    [Guid("DC113D5C-77E5-43f9-A51B-981DBE69BBC8")]
    public interface IReportFileSourceAdaptor : ISourceAdaptor
    {
        /// <summary>
        /// Get the file path for the Rapid report file
        /// </summary>
        [ComVisible(true)]
        string ReportFilePath { get; set; }

        /// <summary>
        /// Initializes the report file.
        /// </summary>
        /// <param name="reportFilePath">The report file path.</param>
        /// <returns>If the operation succeeds returns true, otherwise the result cannot be determined</returns>
        [ComVisible(true)]
        bool InitializeReportFile(string reportFilePath);

        /// <summary>
        /// Closes this instance.
        /// </summary>
        [ComVisible(true)]
        void Close();
    }
}
