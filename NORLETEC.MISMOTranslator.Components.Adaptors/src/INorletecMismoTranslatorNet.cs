namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Result codes for use with the NorletecMismoTranslatorNet class
    /// </summary>
    [ComVisible(false)]
    public enum TranslatorNetResult
    {
        /// <summary>Operation completed normally</summary>
        Success = 0x0,

        /// <summary>Canceled by user</summary>
        Cancelled = 0x1,

        /// <summary>Generic error.  Nothing else fits. </summary>
        GeneralError = 0xF000,

        /// <summary>Memory error, usually out of memory condition </summary>
        OutOfMemory = 0xF001,

        /// <summary>Couldn't load a critical module which should have already been present, such as the  XmlMap CLR assembly</summary>
        CantLoadCriticalModule = 0xF002,

        /// <summary>Exception was triggered in the COM subsystem</summary>
        COMException = 0xF003,

        /// <summary>Catch-all for runtime errors thrown by the translator engine</summary>
        XMLTranslationFailed = 0xF013,

        /// <summary>There is no valid license in this PC for the RapidXml Translator library</summary>
        NotLicensed = 0xF014,

        /// <summary>Bad actual parameter passed in to a method</summary>
        InvalidArgument = 0xF03C,

        /// <summary>File not found, or failed to open</summary>
        FileNotFound = 0xF04A,

        /// <summary>Error occurred while processing XML document</summary>
        XMLError = 0xF040,

        /// <summary>Failed to parse XML from document or input XML is not well formed</summary>
        XMLFormatError = 0xF06A,

        /// <summary>Could not open file for reading XML data.  One is completely suprised by this error message.  :) </summary>
        CouldNotOpenFile = 0xF010,

        /// <summary>Caller attempted to invoke a feature not currently supported</summary>
        NotImplemented = 0x5,

        /// <summary>Caller invoked a method with invalid flags</summary>
        InvalidFlags = 0xF06D,

        /// <summary>Cant find the file containing the translator using the provided file name</summary>
        TranslatorNotFound = 0xA001,

        /// <summary>Can't load the language specific implementation, or it didn't contain the entry points we expect</summary>
        CantLoadTranslator = 0xA002,

        /// <summary>An Object was passed that was not properly initialized </summary>
        InvalidObjectPointer = 0xF039,

        /// <summary>An attempt to write a data object to disk failed</summary>
        WriteOperationFailed = 0xF06F,

        /// <summary>The script function is listed in the XmlMap file by the translator does not contain the function in the logic file</summary>
        ScriptFunctionNotFound = 0xF016,

        /// <summary>Translator is malformed; element cannot be processed</summary>
        InvalidTranslatorElement = 0xF070,

        /// <summary>XML file could not be validated against the schema.  Part of the XML could be bad, but it also happens when the wrong MISMO version is in the file. </summary>
        SchemaValidationFailed = 0xF059,

        /// <summary>The translator being used is written for a previous version of the RapidXml engine.  
        /// Please download the latest translator and try again.</summary>
        ObsoleteXMLTranslator = 0xF074,

        /// <summary>The source file does not have an item referenced by the schema</summary>
        SourceNotPresent = 0xF075,

        /// <summary>Error occurred while the script was running</summary>
        ScriptRuntimeError = 0xF015,

        /// <summary>The translator file could not be found at the path specified</summary>
        InvalidTranslatorPath = 0xA100,

        /// <summary>The path for the destination file is not valid</summary>
        InvalidDestinationPath = 0xA101,

        /// <summary>The destination file is not a format known to the translator</summary>
        InvalidOutputFormat = 0xA102,

        /// <summary>Failed while writing to output file</summary>
        ErrorCreatingDestination = 0xA103,

        /// <summary>The method was passed an object type that the method does not currently support</summary>
        UnsupportedObjectType = 0xB001,

        /// <summary>The map XML document could not be found or loaded</summary>
        XmlMapNotFound = 0xB002,

        /// <summary>The map XML document is not a well-formed XML document</summary>
        MalformedXmlMap = 0xB003,

        /// <summary>The element specified in the root attribute is missing</summary>
        MapXmlMissingRootElement = 0xB004,

        /// <summary>The schema xsd file could not be loaded</summary>
        SchemaLoadFailed = 0xB005,

        /// <summary>The translator object is not in a valid state for this operation</summary>
        InvalidObjectState = 0xB006,

        /// <summary>Invalid operation was attempted</summary>
        InvalidOperation = 0xB007
    }

    /// <summary>
    /// Options that can be specified when calling NORLETECMismoTranslatorNet methods
    /// </summary>
    public enum TranslatorNetOptions
    {
        /// <summary>No options used</summary>
        None = 0x000,

        /// <summary>Use the .NET XML Map translator instead of the COM/Win32 translator</summary>
        UseXmlTranslator = 0x001
    }

    /// <summary>
    /// Interface for the NORLETECMismo translator .NET object
    /// </summary>
    [ComVisible(false)]
    public interface INorletecMismoTranslatorNet
    {
        /// <summary>
        /// Gets the last error string
        /// </summary>
        string LastError { get; }

        /// <summary>
        /// Converts a RapidXML report file to a MISMO XML document and updates a string with the result.
        /// </summary>
        /// <param name="rapidFilename">The Rapid input file name.</param>
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <param name="xmlAsString">Out parameter that updates the string with the result</param>
        /// <returns>A TranslatorNetResult enumeration value indicating the result of the operation</returns>
        TranslatorNetResult RapidToXmlString(string rapidFilename, string translatorFilename, out string xmlAsString);

        /// <summary>
        /// Converts a RapidXML report file to a MISMO XML document and updates a string with the result.
        /// </summary>
        /// <param name="rapidFilename">The Rapid input file name.</param>
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <param name="options">A TranslatorNetOptions options values that specifies the alternate method to use.</param>
        /// <param name="xmlAsString">Out parameter that updates the string with the result</param>
        /// <returns>A TranslatorNetResult enumeration value indicating the result of the operation</returns>
        TranslatorNetResult RapidToXmlString(string rapidFilename, string translatorFilename, TranslatorNetOptions options, out string xmlAsString);

        /// <summary>
        /// Converts a RapidXML report file to a MISMO XML document and updates a string with the result. With the inclusion of PDF file path and main form name.
        /// </summary>
        /// <param name="rapidFilename">The Rapid input file name.</param>
        /// <param name="pdfFilename">The PDF add-on report file name.</param>
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <param name="xmlAsString">Out parameter that updates the string with the result</param>
        /// <returns>A TranslatorNetResult enumeration value indicating the result of the operation</returns>
        TranslatorNetResult RapidToXmlStringPdfMerge(string rapidFilename, string pdfFilename, string translatorFilename, out string xmlAsString);

        /// <summary>
        /// Converts a RapidXML report file to a MISMO XML document and updates a string with the result. With the inclusion of PDF file path and main form name.
        /// </summary>
        /// <param name="rapidFilename">The Rapid input file name.</param>
        /// <param name="pdfFilename">The PDF add-on report file name.</param>
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <param name="options">A TranslatorNetOptions options values that specifies the alternate method to use.</param>
        /// <param name="xmlAsString">Out parameter that updates the string with the result</param>
        /// <returns>A TranslatorNetResult enumeration value indicating the result of the operation</returns>
        TranslatorNetResult RapidToXmlStringPdfMerge(string rapidFilename, string pdfFilename, string translatorFilename, TranslatorNetOptions options, out string xmlAsString);
            
        /// <summary>
        /// Converts a MISMO XML file to a RapidXML report file
        /// </summary>
        /// <param name="xmlFilename">The XML input file name.</param>
        /// <param name="rapidFilename">The Rapid output file name.</param>
        
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <returns>TranslatorNetResult indicating the result of the operation</returns>
        TranslatorNetResult XmlStringToRapid(string xmlFilename, string rapidFilename, string translatorFilename);

        /// <summary>
        /// Converts a MISMO XML file to a RapidXML report file.
        /// </summary>
        /// <param name="xmlFilename">The XML input file name.</param>
        /// <param name="rapidFilename">The Rapid output file name.</param>
        /// <param name="translatorFilename">The XML map file name.</param>
        /// <param name="dataImportMethod">A DataImportMethod value that specifies how to handle existing data in the destination Rapid report file.</param>
        /// <param name="textCaseFormat">A TextCaseFormat value that specifies how to modify text data capitalization.</param>
        /// <returns>TranslatorNetResult indicating the result of the operation</returns>
          TranslatorNetResult XmlStringToRapid(string xmlFilename, string rapidFilename, string translatorFilename, Options.DataImportMethod dataImportMethod, Options.TextCaseFormat textCaseFormat);

        /// <summary>
        /// Merges add on pdf files associated with a specified XML file into the RapidXML report file.
        /// </summary>
        /// <param name="xmlFilePath">The XML map file name.</param>
        /// <param name="pdfFilePath">The PDF input file name.</param>
        /// <param name="mainForm">The main form to filter the data.</param>
        /// <param name="xmlAsString">Out parameter that updates the string with the result</param>
        /// <returns>TranslatorNetResult indicating the result of the operation</returns>
        TranslatorNetResult MergePDF(string xmlFilePath, string pdfFilePath, string mainForm, out string xmlAsString);
    }
}
