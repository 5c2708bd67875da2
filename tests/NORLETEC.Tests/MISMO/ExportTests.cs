/*
 * Checks translation of a report file into MISMO XML by way of an XML map. It covers the full
 * translation, the error code for a missing or bad map or report, the string-returning facade, and
 * PDF embedding. MismoFiles provides the sample report and map in a temp folder that Dispose
 * removes. Pdf is a minimal PDF whose base64 form the embedding tests compare against.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.XPath;
using NORLETEC.MISMOTranslator.Components.Adaptors;
using Xunit;

namespace NORLETEC.Tests.MISMO
{
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// XPath to the form whose content type marks it as the appraisal form, which is where the
        /// merged PDF goes.
        /// </summary>
        private const string PrimaryForm = "/VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType='AppraisalForm']";
        private static readonly byte[] Pdf = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n1 0 obj<<>>endobj\ntrailer<<>>\n%%EOF\n");

        private readonly MismoFiles _files = new MismoFiles();

        public void Dispose()
        {
            _files.Dispose();
        }

        [Fact]
        public void TranslatesAReportToMismoXmlWithItsValuesComparablesPhotoAndAddendum()
        {
            var adaptor = new XmlMapTranslatorAdaptor2();

            var result = adaptor.TranslateFile(_files.SubjectReport(), MismoFiles.ExportMap);

            Assert.True(result.Succeeded, result.Description);
            var xml = XDocument.Parse(adaptor.Xml);
            Assert.Equal("2.6", (string)xml.Root.Attribute("MISMOVersionID"));
            var property = xml.XPathSelectElement("/VALUATION_RESPONSE/PROPERTY");
            Assert.Equal("1 Main St|Springfield|IL|62701|Owner", string.Join("|", property.Attributes().Select(a => a.Value)));
            // The comparables come out as sequence numbers 1, 3 and 4; only the first carries a
            // sale amount.
            Assert.Equal("1:5 Oak Ave:250000,3:3 Elm St:,4:4 Pine Rd:", string.Join(",", xml.Descendants("COMPARABLE_SALE").Select(c =>
                c.Attribute("PropertySequenceIdentifier").Value + ":" + c.Element("LOCATION").Attribute("PropertyStreetAddress").Value + ":" + c.Attribute("PropertySalesAmount").Value)));
            var form = xml.XPathSelectElement(PrimaryForm);
            Assert.Equal("1004_05", (string)form.Attribute("AppraisalReportContentName"));
            // The addendum text shows up both on the form element and on the adaptor's
            // AddendumText property.
            Assert.Equal("Address: Corner lot.", (string)form.Attribute("AppraisalAddendumText"));
            Assert.Equal("Address: Corner lot.", adaptor.AddendumText);
            Assert.Equal("AQID", (string)form.XPathSelectElement("IMAGE[@_CategoryType='SubjectFront']/EMBEDDED_FILE/DOCUMENT"));
        }

        [Theory]
        [InlineData("missing-map", false, AdaptorErrorCode.XmlMapNotFound)]
        [InlineData("<XmlMap root='R'>", false, AdaptorErrorCode.MalformedXmlMap)]
        [InlineData(null, true, AdaptorErrorCode.ErrorOpeningReportFile)]
        public void AMissingOrBadMapOrReportGivesItsErrorCode(string map, bool missingReport, AdaptorErrorCode expected)
        {
            // A null map means the real export map, "missing-map" means a path that does not
            // exist, and any other text is written to a file as an unclosed map.
            var mapPath = map == null ? MismoFiles.ExportMap : map == "missing-map" ? Path.Combine(_files.Folder, "none.xml") : _files.Write("map.xml", map);
            var reportPath = missingReport ? Path.Combine(_files.Folder, "none.rpd") : _files.SubjectReport();
            var adaptor = new XmlMapTranslatorAdaptor2();

            var result = adaptor.TranslateFile(reportPath, mapPath);

            Assert.Equal(expected, result.ResultCode);
            // No partial XML is left behind on any of these failures.
            Assert.Null(adaptor.Xml);
        }

        [Fact]
        public void TheNetFacadeGivesTheXmlAsAStringOrAnErrorResult()
        {
            var translator = new NorletecMismoTranslatorNet();
            string xml;

            Assert.Equal(TranslatorNetResult.Success, translator.RapidToXmlString(_files.SubjectReport(), MismoFiles.ExportMap, out xml));
            Assert.Equal("1 Main St", XDocument.Parse(xml).XPathSelectElement("/VALUATION_RESPONSE/PROPERTY").Attribute("_StreetAddress").Value);
            Assert.Equal("Address: Corner lot.", translator.AddendumText);

            // A missing report gives InvalidArgument from the facade, and LastError names the
            // file.
            Assert.Equal(TranslatorNetResult.InvalidArgument, translator.RapidToXmlString(Path.Combine(_files.Folder, "none.rpd"), MismoFiles.ExportMap, out xml));
            Assert.Contains("none.rpd", translator.LastError);
        }

        [Fact]
        public void APdfMergedIntoTheExportGoesUnderThePrimaryFormAndKeepsTheAddendumText()
        {
            var pdfPath = Path.Combine(_files.Folder, "report.pdf");
            File.WriteAllBytes(pdfPath, Pdf);
            var translator = new NorletecMismoTranslatorNet();
            string xml;

            // The PDF is embedded during translation, and the addendum text is still reported.
            var result = translator.RapidToXmlStringPdfMerge(_files.SubjectReport(), pdfPath, MismoFiles.ExportMap, out xml);

            Assert.Equal(TranslatorNetResult.Success, result);
            Assert.Equal("Address: Corner lot.", translator.AddendumText);
            // The PDF goes in as IMAGE 1 under the primary form, as a base64 EMBEDDED_FILE of type
            // PDF.
            var image = XDocument.Parse(xml).XPathSelectElement(PrimaryForm + "/IMAGE[@_SequenceIdentifier='1']");
            Assert.Equal(Convert.ToBase64String(Pdf), (string)image.XPathSelectElement("EMBEDDED_FILE[@_Type='PDF']/DOCUMENT"));
        }

        [Theory]
        [InlineData("2.6GSE", "<FORM AppraisalReportContentType='AppraisalForm' />", "/VALUATION_RESPONSE/REPORT/EMBEDDED_FILE[@_Type='PDF']/DOCUMENT")]
        [InlineData("2.6", "", PrimaryForm + "[@AppraisalReportContentName='1004_05']/IMAGE[@_SequenceIdentifier='1']/EMBEDDED_FILE[@_Type='PDF']/DOCUMENT")]
        [InlineData("2.6", "<FORM AppraisalReportContentType='Addendum' />", "/VALUATION_RESPONSE/REPORT/FORM[@AppraisalReportContentType='Addendum']/following-sibling::FORM[@AppraisalReportContentName='1004_05']/IMAGE[@_SequenceIdentifier='1']/EMBEDDED_FILE[@_Type='PDF']/DOCUMENT")]
        public void MergePdfEmbedsThePdfWhereTheMismoVersionPutsIt(string version, string form, string pdfPath)
        {
            var xmlPath = _files.Write("appraisal.xml", "<VALUATION_RESPONSE MISMOVersionID='" + version + "'><REPORT AppraisalFormType='FNM1004'>" + form + "</REPORT></VALUATION_RESPONSE>");
            File.WriteAllBytes(Path.Combine(_files.Folder, "report.pdf"), Pdf);
            string xml;

            var result = new NorletecMismoTranslatorNet().MergePDF(xmlPath, Path.Combine(_files.Folder, "report.pdf"), "1004_05", out xml);

            Assert.Equal(TranslatorNetResult.Success, result);
            Assert.Equal(Convert.ToBase64String(Pdf), (string)XDocument.Parse(xml).XPathSelectElement(pdfPath));
        }
    }
}
