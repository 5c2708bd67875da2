/*
 * Checks how MISMODocument reads an appraisal XML: whether its MISMO version passes the import
 * map, which report form it picks, and that a dotted folder name leaves the file path intact. It
 * also checks that the file-name sanitizer strips a bad extension from the last path part only.
 */
using System;
using System.IO;
using System.Xml.Linq;
using NORLETEC.MISMOTranslator.Components.Adaptors;
using NORLETEC.MISMOTranslator.Components.Adaptors.Utilities;
using Xunit;

namespace NORLETEC.Tests.MISMO
{
    public class MISMODocumentTests : IDisposable
    {
        private readonly MismoFiles _files = new MismoFiles();

        public void Dispose()
        {
            _files.Dispose();
        }

        /// <summary>
        /// Traced by row: 2.6GSE with a UAD content identifier picks 1004_05UAD, a form version of
        /// 2020 picks 1004_20UAD, and FNM2055 still picks 1004_05. The 2.4 row fails validation yet
        /// still yields 1004_05, so the form is chosen apart from the version check.
        /// </summary>
        [Theory]
        [InlineData("2.6", "FNM1004", "", "", true, "1004_05")]
        [InlineData("2.6GSE", "FNM1004", "", "UAD Version 9/2011", true, "1004_05UAD")]
        [InlineData("2.6GSE", "FNM1004", "2020", "", true, "1004_20UAD")]
        [InlineData("2.6", "FNM2055", "", "", true, "1004_05")]
        [InlineData("2.4", "FNM1004", "", "", false, "1004_05")]
        public void ChecksTheVersionAgainstTheMapAndFindsTheReportForm(string version, string formType, string formVersion, string uad, bool valid, string form)
        {
            // The XML carries only the attributes these checks read: the version, the form type
            // and version, and the form's content identifier.
            var path = _files.Write("appraisal.xml", string.Format(
                "<VALUATION_RESPONSE MISMOVersionID='{0}'><REPORT AppraisalFormType='{1}' AppraisalFormVersionIdentifier='{2}'>" +
                "<FORM AppraisalReportContentType='AppraisalForm' AppraisalReportContentIdentifier='{3}' /></REPORT></VALUATION_RESPONSE>",
                version, formType, formVersion, uad));
            var document = new MISMODocument(path);

            Assert.Equal(valid, document.ValidateVersion(XDocument.Load(MismoFiles.ImportMap)));
            Assert.Equal(form, document.GetRapidFileForm());
        }

        [Fact]
        public void ReadsADocumentInAFolderWhoseNameHoldsAFileExtension()
        {
            // The folder name my.company looks like a file name with an extension, and the path
            // must come back unchanged. Both names are lower case, matching the note on
            // MismoFiles.Folder.
            var path = _files.Write(Path.Combine("my.company", "appraisal.xml"), "<VALUATION_RESPONSE MISMOVersionID='2.6' />");

            Assert.Equal(path, new MISMODocument(path).MismoXmlFilePath);
        }

        [Theory]
        [InlineData("/tmp/my.company/appraisal.xml", "/tmp/my.company/appraisal.xml")]
        [InlineData(@"c:\reports\appraisal.exe.xml", @"c:\reports\appraisal.xml")]
        public void SanitizingStripsBadExtensionsFromTheFileNameOnly(string path, string expected)
        {
            // The first row keeps the dotted folder name; the second drops .exe from
            // appraisal.exe.xml but leaves the folder untouched.
            Assert.Equal(expected, VericodeRemediation.SanitizeFileOrDirectoryName(path));
        }
    }
}
