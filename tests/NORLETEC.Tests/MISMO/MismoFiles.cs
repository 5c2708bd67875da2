/*
 * Gives each test class a temp folder and writes the inputs the MISMO tests share: the shipped map
 * paths, plain text files, report files seeded with tag values, and a MISMO appraisal XML. Report
 * and MismoXml always write to the same file names inside the folder, so a second call overwrites
 * the first. SubjectReport builds on Report and then reopens the file to add streams and a photo
 * tag. Dispose deletes the whole folder with whatever reports are in it, so every report must
 * already be closed by then.
 */
using System;
using System.IO;
using System.Text;
using NORLETEC.Framework.FileSystem;
using Xunit;

namespace NORLETEC.Tests.MISMO
{
    /// <summary>
    /// A temp folder for one test's files, the shipped maps, and report files made with NORLETEC.Framework.FileSystem the way
    /// a host does it (library licensed first).
    /// </summary>
    internal sealed class MismoFiles : IDisposable
    {
        /// <summary>
        /// Both maps are read from a maps folder beside the test binaries, so they must be copied
        /// to the output directory.
        /// </summary>
        public static readonly string ExportMap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "maps", "MISMO26_1004_Export.xml");
        public static readonly string ImportMap = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "maps", "MISMO26_Import.xml");

        /// <summary>Lower case: MISMODocument lowercases the paths it is given.</summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "mismo-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The license assertion runs before the folder exists, so a failed check leaves nothing on
        /// disk.
        /// </summary>
        public MismoFiles()
        {
            Assert.True(LicenseUtilities.Validate());
            Directory.CreateDirectory(Folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so subfolders made by Write go with it.
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// The name may hold subfolders; the directory step creates any missing ones before
        /// writing. The method returns the full path.
        /// </summary>
        public string Write(string name, string text)
        {
            var path = Path.Combine(Folder, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>A 1004_05 report with the given tags (TAG=VALUE) written.</summary>
        public string Report(params string[] tags)
        {
            // Every call writes report.rpd, so a second call in the same instance replaces the
            // first report.
            var path = Path.Combine(Folder, "report.rpd");
            using (var report = new ReportFile())
            {
                report.OpenFile(path, LegacyOpenFlags.CreateReadWrite);
                report.DefaultConfigIniFile.Primary = "1004_05";
                foreach (var tag in tags)
                {
                    // Each tag must hold an '=', and the split is at the first one, so a value may
                    // itself contain '='. Without one, IndexOf returns -1 and Substring throws.
                    var equals = tag.IndexOf('=');
                    report.WriteTagData(tag.Substring(0, equals), tag.Substring(equals + 1));
                }
                // The report is closed here, so callers can open it again with ReportFile.
                report.Close();
            }
            return path;
        }

        /// <summary>
        /// A 1004_05 report with a subject, sales comparables 1 and 3 in the form and 4 in another,
        /// an addendum and a subject front photo.
        /// </summary>
        public string SubjectReport()
        {
            // These tags are written through Report first; the streams below need the file to
            // exist and be closed before it is reopened.
            var path = Report(@"1004_05\SUBJECT\ADDRESS=1 Main St", @"1004_05\SUBJECT\CITY=Springfield", @"1004_05\SUBJECT\STATE=IL",
                @"1004_05\SUBJECT\ZIP=62701", @"1004_05\SUBJECT\OCC_OWNER=X", @"1004_05\COMP_SALES_1\ADDRESS=5 Oak Ave",
                @"1004_05\COMP_SALES_1\SALE_PRICE=250000", @"1004_05\COMP_SALES_3\ADDRESS=3 Elm St", @"COMPS456\COMP_SALES_4\ADDRESS=4 Pine Rd");
            using (var report = new ReportFile(path))
            {
                // The addendum stream holds two strings, each ended by a NUL.
                report.WriteStream(new NORLETECCompoundStream(@"\ADDENDUM\1004_05\SUBJECT\ADDRESS", Encoding.Default.GetBytes("Address\0Corner lot.\0")));
                // The tag's text, SUBJECT_FRONT, is the same name as the IMAGES folder written on
                // the next line.
                report.RapidFileClass.WriteTagEx(report.FileHandle, @"\DATA\SUBJECTPHOTOPAGE\SUBJECT_FRONT", 0x1000, 12288, 0, 0, 0, "SUBJECT_FRONT");
                report.WriteStream(new NORLETECCompoundStream(@"\IMAGES\SUBJECT_FRONT\IMAGE", new byte[] { 1, 2, 3 }));
                report.Close();
            }
            return path;
        }

        /// <summary>A MISMO 2.6 appraisal of 1 Main St with sales comparables 1 and 2 and a subject front photo.</summary>
        public string MismoXml(string version = "2.6")
        {
            // Only MISMOVersionID takes the parameter. The default 2.6 passes the import map,
            // while 2.4 fails it in the tests, and each call rewrites appraisal.xml.
            return Write("appraisal.xml", @"<VALUATION_RESPONSE MISMOVersionID='" + version + @"'>
  <REPORT AppraisalFormType='FNM1004' AppraisalSoftwareProductName='Vendor'>
    <FORM AppraisalReportContentType='AppraisalForm' AppraisalReportContentName='FNM1004' AppraisalReportContentIsPrimaryFormIndicator='Y'>
      <IMAGE _CategoryType='SubjectFront'><EMBEDDED_FILE><DOCUMENT>AQID</DOCUMENT></EMBEDDED_FILE></IMAGE>
    </FORM>
  </REPORT>
  <PROPERTY _StreetAddress='1 Main St' _City='Springfield' _State='IL' _PostalCode='62701' PropertyCurrentOccupancyType='Owner' />
  <VALUATION_METHODS><SALES_COMPARISON>
    <COMPARABLE_SALE PropertySequenceIdentifier='1' PropertySalesAmount='250000'><LOCATION PropertyStreetAddress='5 Oak Ave' PropertyCity='Springfield' /></COMPARABLE_SALE>
    <COMPARABLE_SALE PropertySequenceIdentifier='2' PropertySalesAmount='262000'><LOCATION PropertyStreetAddress='7 Lake Dr' PropertyCity='Chatham' /></COMPARABLE_SALE>
  </SALES_COMPARISON></VALUATION_METHODS>
</VALUATION_RESPONSE>");
        }
    }
}
