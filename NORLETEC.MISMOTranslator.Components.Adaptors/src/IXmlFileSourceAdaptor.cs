namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Runtime.InteropServices;

    using NORLETEC.MISMOTranslator.Components.Adaptors.Options;
    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// Interface for the XmlFileSourceAdaptor class.
    /// </summary>
    [Guid("E500AE62-8E9D-4bd4-8E22-25305DDBF4EA")]
    [ComVisible(true)]
    public interface IXmlFileSourceAdaptor
    {
        /// <summary>
        /// Gets or sets the data import method.
        /// </summary>
        /// <value>The data import method.</value>
        DataImportMethod DataImportMethod { get; set; }

        /// <summary>
        /// Gets or sets the text case format.
        /// </summary>
        /// <value>The text case format.</value>
        TextCaseFormat TextCaseFormat { get; set; }

        /// <summary>
        /// Converts an XML file (MISMO) to a Rapid file.
        /// </summary>
        /// <param name="xmlFilePath">The XML file path.</param>
        /// <param name="xmlMapFilePath">The XML map file path.</param>
        /// <param name="reportFilePath">The report file path.</param>
        /// <returns>True if the file was successfully translated, otherwise false.</returns>
        bool ConvertXmlToRapidFile(string xmlFilePath, string xmlMapFilePath, string reportFilePath);
    }
}
