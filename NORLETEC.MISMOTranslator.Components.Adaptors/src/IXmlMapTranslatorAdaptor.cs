namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.Runtime.InteropServices;

    using NORLETEC.MISMOTranslator.Components.Adaptors.Options;
    using NORLETEC.XmlMap.ComInterfaces;

    /// <summary>
    /// Defines the interface of the XML map translator adaptor
    /// This class is obsolete; IXmlMapTranslatorAdaptor2 is the supported class.
    /// </summary>
    [ComVisible(true)]
    [Guid("24E1397C-77BA-423a-958C-E227D87C15F1")]
    [Obsolete("This interface is obsolete; use IXmlMapTranslatorAdaptor2 instead")]
    public interface IXmlMapTranslatorAdaptor
    {
        /// <summary>
        /// Gets the XML document.
        /// </summary>
        /// <value>The XML document.</value>
        [ComVisible(true)]
        string Xml { get; set; }

        /// <summary>
        /// Gets the rtf addendum text for Single Family Comparable Sales.
        /// </summary>
        /// <value>The rtf addendum text for Single Family Comparable Sales.</value>
        [ComVisible(true)]
        string AddendumText { get; set; }

        /// <summary>
        /// Gets or sets the data import method.
        /// </summary>
        /// <value>The data import method.</value>
        [ComVisible(true)]
        DataImportMethod DataImportMethod { get; set; }

        /// <summary>
        /// Gets or sets the text case format.
        /// </summary>
        /// <value>The text case format.</value>
        [ComVisible(true)]
        TextCaseFormat TextCaseFormat { get; set; }

        /// <summary>
        /// Imports MISMO Report Mismo XML file.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <param name="xmlMap">The translator.</param>
        /// <returns></returns>
        [ComVisible(true)]
        ITranslatorResult TranslateFile(string filePath, string xmlMap);

        /// <summary>
        /// Translates an XML Source file and writes an output file.
        /// </summary>
        /// <param name="XmlSourceFilePath">The xml file path.</param>
        /// <param name="reportFilePath">The report file path.</param>
        /// <param name="xmlMapFilePath">The XML translator file path.</param>
        /// <returns>A translator result</returns>
        [ComVisible(true)]
        ITranslatorResult TranslateXmlFile(string XmlSourceFilePath, string reportFilePath, string xmlMapFilePath);

        /// <summary>
        /// Gets the last error that occurred.
        /// </summary>
        /// <value>The last error message.</value>
        [ComVisible(true)]
        string LastError { get; }        
    }
}
