using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using NORLETEC.Framework.FileSystem;
using NORLETEC.MISMOTranslator.Components.Adaptors.Extensions;
namespace NORLETEC.MISMOTranslator.Components.Adaptors
{
/// <summary>
/// This object is a simple version of NorletecMismoTranslator that does not use
/// ActiveX (expcept internally)
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public class NorletecMismoTranslatorNet : INorletecMismoTranslatorNet
{
    /// <summary>
    /// XPath to the PDF embedded directly under REPORT, the layout used when MISMOVersionID is
    /// 2.6GSE.
    /// </summary>
    private const string GseEmbeddedFileXPath = "/VALUATION_RESPONSE/REPORT/EMBEDDED_FILE[@_Type=\"PDF\"]";

    /// <summary>
    /// XPath to the PDF wrapped in the first IMAGE of the primary appraisal FORM, the layout used
    /// for every other MISMO version.
    /// </summary>
    private const string NoneGseEmbeddedFile = "/VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType=\"AppraisalForm\"]/IMAGE[@_SequenceIdentifier=\"1\"]";
    
    public NorletecMismoTranslatorNet()
    {
        // Validation runs on every construction, so no translator instance exists unless this call
        // returns without throwing.
        LicenseUtilities.Validate();
    }

    /// <summary>
    /// Description of the last error if any.
    /// </summary>
    public string LastError { get; private set; }

    /// <summary>
    /// Any addendum text getrnated during a rapid to xml conversion
    /// </summary>
    public string AddendumText { get; private set; }

    /// <summary>
    /// Resets the internal state for each translation to we don't have to worry about
    /// which method is called
    /// </summary>
    private void ResetState()
    {
        LastError = string.Empty;
        AddendumText = string.Empty;
    }
    /// <summary>
    /// Converts the specified RapiDX file to an XML string
    /// </summary>
    /// <param name="rapidFilename"></param>
    /// <param name="translatorFilename"></param>
    /// <param name="xmlAsString"></param>
    /// <returns></returns>
    public TranslatorNetResult RapidToXmlString(string rapidFilename, string translatorFilename, out string xmlAsString)
    {
        return RapidToXmlString(rapidFilename, translatorFilename, TranslatorNetOptions.None, out xmlAsString);
    }

    /// <summary>
    /// Converts the specified RapiDX file to an XML string
    /// </summary>
    /// <param name="rapidFilename"></param>
    /// <param name="translatorFilename"></param>
    /// <param name="options"></param>
    /// <param name="xmlAsString"></param>
    /// <returns></returns>
    public TranslatorNetResult RapidToXmlString(string rapidFilename, string translatorFilename, TranslatorNetOptions options, out string xmlAsString)
    {
        return RapidToXmlStringPdfMerge(rapidFilename, string.Empty, translatorFilename, options, out xmlAsString);
    }

    /// <summary>
    /// Converts the specified RapiDX file to an XML string. Then merges the specified PDF.
    /// </summary>
    /// <param name="rapidFilename">The pathname to the RapidDX file</param>
    /// <param name="pdfFilename">The pathname to the PDF file</param>
    /// <param name="translatorFilename">The path to the mapping translator file</param>
    /// <param name="xmlAsString">The xml file resulting from the conversion.</param>
    /// <returns>The result.</returns>
    public TranslatorNetResult RapidToXmlStringPdfMerge(string rapidFilename, string pdfFilename, 
        string translatorFilename, out string xmlAsString)
    {
        return RapidToXmlStringPdfMerge(rapidFilename, pdfFilename, translatorFilename, TranslatorNetOptions.None, out xmlAsString);
    }

    /// <summary>
    /// Converts the specified RapiDX file to an XML string. Then merges the specified PDF.
    /// </summary>
    /// <param name="rapidFilename">The pathname to the RapidDX file</param>
    /// <param name="pdfFilename">The pathname to the PDF file</param>
    /// <param name="translatorFilename">The path to the mapping translator file</param>
    /// <param name="options">Options to be used when translating</param>
    /// <param name="xmlAsString">The xml file resulting from the conversion.</param>
    /// <returns>The result.</returns>
    public TranslatorNetResult RapidToXmlStringPdfMerge(string rapidFilename, string pdfFilename,
        string translatorFilename, TranslatorNetOptions options, out string xmlAsString)
    {
        // Every public entry point clears LastError and AddendumText first, so values left by an
        // earlier call on the same instance never leak into this result.
        ResetState();
        xmlAsString = string.Empty;

        // Only None is accepted; any other option throws instead of returning a result code.
        if ((options != TranslatorNetOptions.None))
        {
            throw new InvalidProgramException("Unsupported option value.");
        }
        if (String.IsNullOrEmpty(rapidFilename) || !File.Exists(rapidFilename))
        {
            LastError = string.Format("Report file path/name is invalid. Supplied path/name: '{0}'", rapidFilename);
            return TranslatorNetResult.InvalidArgument;
        }
        if (String.IsNullOrEmpty(translatorFilename) || !File.Exists(translatorFilename))
        {
            LastError = string.Format("Translator file path/name is null or emtpy. Supplied path/name: '{0}'", translatorFilename);
            return TranslatorNetResult.InvalidArgument;
        }

        try
        {
            xmlAsString = TranslateToXml(rapidFilename, translatorFilename);

            if (string.IsNullOrEmpty(xmlAsString))
            {
                return TranslatorNetResult.XMLTranslationFailed;
            }

            // An empty or missing PDF path is not an error here; the XML is returned with any
            // embedded PDF node stripped, so no stale PDF is carried over.
            if (!File.Exists(pdfFilename))
            {
                xmlAsString = TrimEmbeddedPdfFileNode(xmlAsString);

                return TranslatorNetResult.Success;
            }

            var doc = XDocument.Parse(xmlAsString, LoadOptions.PreserveWhitespace);

            // The primary form name is read from the report file itself and becomes the FORM or
            // REPORT description when those elements must be created.
            var mainForm = GetPrimaryForm(rapidFilename);

            xmlAsString = MergePDF(doc, pdfFilename, mainForm);

            // Return the result
            return TranslatorNetResult.Success;
        }
        catch (TranslatorNetException exception)
        {
            LastError = exception.Message;
            return exception.Result;
        }
        catch (Exception e)
        {
            LastError = String.Format("Unhandled exception translating rapid to xml string with pdf merge.\nMessage: {0}", e.Message);
            // Unexpected exceptions are rethrown after LastError is set, whereas
            // TranslatorNetException is turned into a return code.
            throw;
        }
    }


    /// <summary>
    /// Converts the specified XML file to a RADpdx file
    /// </summary>
    /// <param name="xmlFilename"></param>
    /// <param name="rapidFilename"></param>
    /// <param name="translatorFilename"></param>
    /// <returns></returns>
    public TranslatorNetResult XmlStringToRapid(string xmlFilename, string rapidFilename,
        string translatorFilename)
    {
        return XmlStringToRapid(xmlFilename, rapidFilename, translatorFilename,
                                Options.DataImportMethod.None, Options.TextCaseFormat.NoChange);
    }

    /// <summary>
    /// Translates the specified XML file to a RapidDX file.
    /// </summary>
    /// <param name="xmlFilename">The XML file to be translated.</param>
    /// <param name="rapidFilename">The file containing the translated results.</param>
    /// <param name="translatorFilename">The translator file.</param>
    /// <param name="dataImportMethod">Method for handling data import.</param>
    /// <param name="textCaseFormat">Method for handling text case.</param>
    /// <returns>The result of the translation.</returns>
    public TranslatorNetResult XmlStringToRapid(string xmlFilename, string rapidFilename,
        string translatorFilename, Options.DataImportMethod dataImportMethod, Options.TextCaseFormat textCaseFormat)
    {
        ResetState();

        try
        {
            var result = new XmlMapTranslatorAdaptor2
                        {
                            DataImportMethod = dataImportMethod,
                            TextCaseFormat = textCaseFormat
                        }.TranslateXmlFile(xmlFilename, rapidFilename, translatorFilename);

            if (result.ResultCode != AdaptorErrorCode.Success)
            {
                var returnResult = result.ResultCode;
                // A failed adaptor code is mapped to a TranslatorNetResult and thrown, so the
                // catch below reports it through LastError and the return value.
                throw new TranslatorNetException(GetTranslatorNetResult(returnResult),
                    "Unable to translate to xml. Error code: {0}, description: {1}",
                    returnResult, result.Description);
            }
            return TranslatorNetResult.Success;
        }
        catch (TranslatorNetException exception)
        {                
            LastError = exception.Message;
            return exception.Result;
        }
        catch (Exception e)
        {
            LastError = String.Format("Unhandled exception translating xml string to rapid.\nMessage: {0}", e.Message);
            throw;
        }
    }

    /// <summary>
    /// Merges the mismo xml with the pdf. Returns the results in the xmlAsString variable.
    /// </summary>
    /// <param name="xmlFilePath">The path to the mismo xml.</param>
    /// <param name="pdfFilePath">The path to the pdf.</param>
    /// <param name="mainForm">The main form name desplayed in drop-down.</param>
    /// <param name="xmlAsString">The output of the merge.</param>
    public TranslatorNetResult MergePDF(string xmlFilePath, string pdfFilePath, string mainForm, out string xmlAsString)
    {
        ResetState();
        xmlAsString = string.Empty;

        if (String.IsNullOrEmpty(xmlFilePath) || !File.Exists(xmlFilePath))
        {
            LastError = string.Format("XML file path/name is invalid. Supplied path/name: '{0}'", xmlFilePath);
            return TranslatorNetResult.InvalidArgument;
        }
        if (String.IsNullOrEmpty(pdfFilePath) || !File.Exists(pdfFilePath))
        {
            LastError = string.Format("PDF file path/name is invalid. Supplied path/name: '{0}'", pdfFilePath);
            return TranslatorNetResult.InvalidArgument;
        }

        try
        {
            // Whitespace is preserved so the merged output keeps the layout of the source file.
            var doc = XDocument.Load(xmlFilePath, LoadOptions.PreserveWhitespace);

            xmlAsString = MergePDF(doc, pdfFilePath, mainForm);

            return TranslatorNetResult.Success;
        }
        catch (TranslatorNetException exception)
        {
            LastError = exception.Message;
            return exception.Result;
        }
        catch (Exception e)
        {
            LastError = String.Format("Unhandled exception merging mismo with pdf.\nMessage: {0}", e.Message);
            throw;
        }
    }

    private string MergePDF(XDocument doc, string pdfFilePath, string primaryForm)
    {
        // The whole PDF is read into memory and stored as base64, so the XML grows by about four
        // thirds of the PDF size.
        var imagedPdf = Convert.ToBase64String(File.ReadAllBytes(pdfFilePath));
        var embeddedFileElement = BuildEmbeddedFileElement(imagedPdf);
        var mismoVersion = doc.GetXPathValue("/VALUATION_RESPONSE/@MISMOVersionID");
        // The version check is case-insensitive; a missing version attribute yields an empty
        // string and takes the non-GSE path.
        if("2.6GSE" == mismoVersion.ToUpper())
        {
            var embeddedFile = doc.XPathSelectElement(GseEmbeddedFileXPath);
            if (embeddedFile != null)
            {
                // An existing PDF node is replaced, not duplicated, and the new one is appended as
                // the last child of the same parent.
                var parent = embeddedFile.Parent;
                embeddedFile.Remove();
                parent.Add(embeddedFileElement);
            }
            else
            {
                // With no existing PDF node, the PDF goes under REPORT, which is created first if
                // absent.
                var report = GetReportElement(doc, primaryForm);
                if (report != null)
                {
                    report.Add(embeddedFileElement); 
                }
            }

            return doc.ToString();
        }

        var imageElement = BuildImageFileElmement(embeddedFileElement);
        var formNode = doc.XPathSelectElement("/VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType=\"AppraisalForm\"]");
        if (formNode == null)
        {
            formNode = GetReportElement(doc, primaryForm);
            if (formNode != null)
            {
                // This throws if the REPORT element has no AppraisalFormType attribute.
                var type = formNode.Attribute("AppraisalFormType").Value;
                formNode = doc.XPathSelectElement("/VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType='AppraisalForm']");
                if (formNode == null)
                {
                    formNode = doc.XPathSelectElement("/VALUATION_RESPONSE/REPORT");
                    // The attributes go on the new FORM, even when REPORT already holds another.
                    var newForm = new XElement("FORM");
                    formNode.Add(newForm);
                    formNode = newForm;
                    formNode.SetAttributeValue("AppraisalReportContentType", "AppraisalForm");
                    formNode.SetAttributeValue("AppraisalReportContentName", primaryForm);
                    formNode.SetAttributeValue("AppraisalReportContentIdentifier", type);
                    formNode.SetAttributeValue("AppraisalReportContentIsPrimaryFormIndicator", "Y");
                    formNode.SetAttributeValue("AppraisalAddendumText", AddendumText);
                }
            }
        }

        var pdf = doc.XPathSelectElement(NoneGseEmbeddedFile);
        if (pdf != null)
        {
            var parent = pdf.Parent;
            pdf.Remove();
            parent.Add(imageElement);
        }
        else
        {
            // formNode is null here when the document has no FORM and no VALUATION_RESPONSE root,
            // and Add then throws.
            formNode.Add(imageElement);
        }      
        return doc.ToString();
    }

    private static XElement GetReportElement(XDocument doc, string primaryForm)
    {
        var report = doc.XPathSelectElement("/VALUATION_RESPONSE/REPORT");
        if (report == null)
        {
            var valResponse = doc.XPathSelectElement("/VALUATION_RESPONSE");
            report = new XElement("REPORT");
            report.Add(new XAttribute("AppraisalFormType", "Other"));
            report.Add(new XAttribute("AppraisalFormTypeOtherDescription", primaryForm));
            // The new REPORT is inserted as the first child of VALUATION_RESPONSE; if that root is
            // missing this throws.
            valResponse.AddFirst(report);
            report = doc.XPathSelectElement("/VALUATION_RESPONSE/REPORT");
        }
        return report;
    }

    private XElement BuildImageFileElmement(XElement embeddedFileElement)
    {
        var image = new XElement("IMAGE", embeddedFileElement);
        image.Add(new XAttribute("_SequenceIdentifier", "1"));
        image.Add(new XAttribute("_Name", "AppraisalForm"));
        return image;
    }

    private XElement BuildEmbeddedFileElement(string base64Pdf)
    {
        var ef = new XElement("EMBEDDED_FILE", new XElement("DOCUMENT", base64Pdf));
        ef.Add(new XAttribute("_Type", "PDF"));
        ef.Add(new XAttribute("MIMEType", "application/pdf"));
        return ef;
    }


    /// <summary>
    /// Removes at most one node for each layout, the first match, so a PDF-less conversion carries
    /// no stale PDF.
    /// </summary>
    private string TrimEmbeddedPdfFileNode(string xml)
    {
        var doc = XDocument.Parse(xml, LoadOptions.PreserveWhitespace);
        var embeddedFile = doc.Root.XPathSelectElement(GseEmbeddedFileXPath);
        if (embeddedFile != null)
        {
            embeddedFile.Remove();
        }
        embeddedFile = doc.Root.XPathSelectElement(NoneGseEmbeddedFile);
        if (embeddedFile != null)
        {
            embeddedFile.Remove();
        }
        return doc.ToString();
    }

    private string TranslateToXml(string rapidFilename,string translatorFilename)
    {
        XmlMapTranslatorAdaptor2 xmlMapTranslatorAdaptor = new XmlMapTranslatorAdaptor2();

        var result = xmlMapTranslatorAdaptor.TranslateFile(rapidFilename, translatorFilename);

        if (result.ResultCode != AdaptorErrorCode.Success)
        {
            var returnResult = result.ResultCode;
            throw new TranslatorNetException(GetTranslatorNetResult(returnResult),
                "Unable to translate to xml. Error code: {0}, description: {1}",
                returnResult, result.Description);
        }

        // AddendumText is set only on success, so a failed translation leaves it empty after
        // ResetState.
        AddendumText = xmlMapTranslatorAdaptor.AddendumText;

        return xmlMapTranslatorAdaptor.Xml;
    }

    private TranslatorNetResult GetTranslatorNetResult(AdaptorErrorCode errorCode)
    {
        switch (errorCode)
        {
            case AdaptorErrorCode.Success:
                return TranslatorNetResult.Success;
            case AdaptorErrorCode.InvalidArgument:
                return TranslatorNetResult.InvalidArgument;
            case AdaptorErrorCode.UnsupportedObjectType:
                return TranslatorNetResult.UnsupportedObjectType;
            case AdaptorErrorCode.MalformedXmlMap:
                return TranslatorNetResult.MalformedXmlMap;
            case AdaptorErrorCode.XmlMapNotFound:
                return TranslatorNetResult.XmlMapNotFound;
            case AdaptorErrorCode.MapXmlIsNotValid:
                return TranslatorNetResult.SchemaValidationFailed;
            case AdaptorErrorCode.MapXmlMissingRootElement:
                return TranslatorNetResult.MapXmlMissingRootElement;
            case AdaptorErrorCode.SchemaLoadFailed:
                return TranslatorNetResult.SchemaLoadFailed;
            case AdaptorErrorCode.InvalidObjectState:
                return TranslatorNetResult.InvalidObjectState;
            case AdaptorErrorCode.InvalidOperation:
                return TranslatorNetResult.InvalidOperation;
            case AdaptorErrorCode.ErrorOpeningReportFile:
                return TranslatorNetResult.CouldNotOpenFile;
            case AdaptorErrorCode.NotLicensed:
                return TranslatorNetResult.NotLicensed;
            // Any adaptor code not listed, including ones added later, becomes GeneralError.
            default:
                return TranslatorNetResult.GeneralError;
        }
    }

    private string GetPrimaryForm(string rapidFilename)
    {
          // The report file is disposed even when reading the main form throws.
          using (IReportFile reportFile = new ReportFile(rapidFilename))
        {
            return reportFile.DefaultConfigIniFile.MainForm;
        }
    }
}
}
