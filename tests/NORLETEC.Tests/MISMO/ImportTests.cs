/*
 * Runs a MISMO appraisal XML through the translator into a report file, then reopens the report to
 * check which tags, streams and folders the import produced. Each test gets its own MismoFiles
 * temp folder: it is built with the test class and removed in Dispose. The tests cover a new
 * report, an existing report under each import method and text case, and an XML whose version the
 * import map refuses, where no report is written at all.
 */
using System;
using System.IO;
using NORLETEC.Framework.FileSystem;
using NORLETEC.MISMOTranslator.Components.Adaptors;
using NORLETEC.MISMOTranslator.Components.Adaptors.Options;
using Xunit;

namespace NORLETEC.Tests.MISMO
{
    /// <summary>
    /// xUnit builds a new instance for every test and disposes it afterwards, so every test starts
    /// from an empty folder of its own.
    /// </summary>
    public class ImportTests : IDisposable
    {
        private readonly MismoFiles _files = new MismoFiles();

        public void Dispose()
        {
            _files.Dispose();
        }

        [Fact]
        public void ImportsMismoXmlIntoANewReport()
        {
            // No file exists at this path yet; the translator has to create the report.
            var reportPath = Path.Combine(_files.Folder, "new.rpd");

            var result = new XmlMapTranslatorAdaptor2().TranslateXmlFile(_files.MismoXml(), reportPath, MismoFiles.ImportMap);

            // Description is passed as the assertion message so a failed import shows the
            // translator's own text.
            Assert.True(result.Succeeded, result.Description);
            // The report is opened only after the translation returns, and the using block closes
            // it before Dispose deletes the folder.
            using (var report = new ReportFile(reportPath))
            {
                Assert.Equal("1004_05", report.DefaultConfigIniFile.Primary);
                Assert.Equal("1 Main St", report.ReadTagData(@"\DATA\1004_05\SUBJECT\ADDRESS"));
                // The XML's occupancy type Owner is expected as the mark X on the owner tag.
                Assert.Equal("X", report.ReadTagData(@"\DATA\1004_05\SUBJECT\OCC_OWNER"));
                // The XML's comparable with sequence identifier 2 lands in COMP_SALES_2; joining
                // address and price with '|' checks both in one assertion.
                Assert.Equal("7 Lake Dr|262000", report.ReadTagData(@"\DATA\1004_05\COMP_SALES_2\ADDRESS") + "|" + report.ReadTagData(@"\DATA\1004_05\COMP_SALES_2\SALE_PRICE"));
                Assert.Equal("SUBJECT_FRONT", report.ReadTagData(@"\DATA\SUBJECTPHOTOPAGE\SUBJECT_FRONT"));
                Assert.Equal(new byte[] { 1, 2, 3 }, report.ReadStream(@"\IMAGES\SUBJECT_FRONT\IMAGE").RawData);
                // The XML embeds only a subject front image, so no extra photo folder may appear.
                Assert.False(report.HasFolder(@"\IMAGES\EXTRA6_1_PHOTO_1"));
                Assert.Equal("2.6", report.ReadTagData(@"\TRACKING\ORIGINAL_FILE\MISMO_VERSION.1"));
            }
        }

        /// <summary>
        /// The existing report holds subject 9 Old Rd and comparable 3 at 3 Elm St; the XML brings
        /// 1 Main St and comparables 1 and 2. LeaveExistingData keeps 9 Old Rd but still fills the
        /// empty comparable 1, upper-cased. ClearComps empties comparable 3, which the XML lacks.
        /// MixedCase turns 1 Main St into 1 Main st.
        /// </summary>
        [Theory]
        [InlineData(DataImportMethod.OverwriteExisting, TextCaseFormat.NoChange, "1 Main St", "5 Oak Ave", "3 Elm St")]
        [InlineData(DataImportMethod.LeaveExistingData, TextCaseFormat.Uppercase, "9 Old Rd", "5 OAK AVE", "3 Elm St")]
        [InlineData(DataImportMethod.ClearComps, TextCaseFormat.Lowercase, "1 main st", "5 oak ave", "")]
        [InlineData(DataImportMethod.None, TextCaseFormat.MixedCase, "1 Main st", "5 Oak ave", "3 Elm St")]
        public void ImportsIntoAnExistingReportByTheImportMethodAndTextCase(DataImportMethod method, TextCaseFormat textCase, string subject, string comp1, string comp3)
        {
            var reportPath = _files.Report(@"1004_05\SUBJECT\ADDRESS=9 Old Rd", @"1004_05\COMP_SALES_3\ADDRESS=3 Elm St");
            var adaptor = new XmlMapTranslatorAdaptor2 { DataImportMethod = method, TextCaseFormat = textCase };

            var result = adaptor.TranslateXmlFile(_files.MismoXml(), reportPath, MismoFiles.ImportMap);

            Assert.True(result.Succeeded, result.Description);
            using (var report = new ReportFile(reportPath))
            {
                Assert.Equal(subject, report.ReadTagData(@"\DATA\1004_05\SUBJECT\ADDRESS"));
                Assert.Equal(comp1, report.ReadTagData(@"\DATA\1004_05\COMP_SALES_1\ADDRESS"));
                Assert.Equal(comp3, report.ReadTagData(@"\DATA\1004_05\COMP_SALES_3\ADDRESS"));
            }
        }

        /// <summary>
        /// Here the other entry point is given the path MismoXml returns, and the XML declares
        /// version 2.4.
        /// </summary>
        [Fact]
        public void AVersionTheMapDoesNotTakeImportsNothing()
        {
            var reportPath = Path.Combine(_files.Folder, "new.rpd");

            var result = new NorletecMismoTranslatorNet().XmlStringToRapid(_files.MismoXml("2.4"), reportPath, MismoFiles.ImportMap);

            // The refused version surfaces as GeneralError, and the check below shows that no
            // report file is left behind.
            Assert.Equal(TranslatorNetResult.GeneralError, result);
            Assert.False(File.Exists(reportPath));
        }
    }
}
