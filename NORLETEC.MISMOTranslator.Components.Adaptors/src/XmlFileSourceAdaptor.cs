namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Xml.Linq;

    using NORLETEC.Framework.FileSystem;
    using NORLETEC.MISMOTranslator.Components.Adaptors.Options;

    /// <summary>
    /// Brings a MISMO XML file into a report file through an import map: the map's version must
    /// match the document's, the report is created when it does not exist, and the import options
    /// go to the XmlToRapidTranslator.
    /// </summary>
    [ComVisible(true)]
    [Guid("8EB72C3A-5F25-4C54-8902-9808692620F3")]
    public class XmlFileSourceAdaptor : IXmlFileSourceAdaptor
    {
        public XmlFileSourceAdaptor()
        {
            DataImportMethod = DataImportMethod.None;
            TextCaseFormat = TextCaseFormat.NoChange;
        }

        public DataImportMethod DataImportMethod { get; set; }

        public TextCaseFormat TextCaseFormat { get; set; }

        public bool ConvertXmlToRapidFile(string xmlFilePath, string xmlMapFilePath, string reportFilePath)
        {
            // The base URI lets the translator record the map file in the report's Version.ini.
            var mapDocument = XDocument.Load(xmlMapFilePath, LoadOptions.SetBaseUri);
            var mismoDocument = new MISMODocument(xmlFilePath);
            if (!mismoDocument.ValidateVersion(mapDocument))
            {
                return false;
            }

            // A new report also gets a new CONFIG.INI and the conversion's tracking data.
            var createNew = !File.Exists(reportFilePath);
            using (var reportFile = new ReportFile(reportFilePath, createNew ? LegacyOpenFlags.CreateReadWrite : LegacyOpenFlags.OpenReadWrite))
            {
                var translator = new XmlToRapidTranslator(createNew, DataImportMethod, TextCaseFormat);
                var translated = translator.Translate(mapDocument, mismoDocument, reportFile);
                reportFile.Close();
                return translated;
            }
        }
    }
}
