/*
 * Covers the report utilities that fill and read a report against a real forms folder. These are
 * the tag, image, sketch and attachment writers, the document view built by
 * NorletecDocumentFactory, the pak builder, the config generator and the comparable counts. The
 * constructor saves four forms and builds the FormFileManager that every test passes in. Create
 * makes the temp report, and OpenDocument reopens it as a document once it is closed. Dispose
 * deletes both the report and the forms folder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NORLETEC.Framework;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Sky;
using NORLETEC.Framework.ReportUtils;
using NORLETEC.Framework.ReportUtils.Models;
using NORLETEC.Framework.SOA;
using PdfSharp.Pdf;
using Xunit;
using static NORLETEC.Tests.Forms.FormTestData;

namespace NORLETEC.Tests.ReportUtils
{
    /// <summary>
    /// Each test works on a report file of its own (made with NORLETEC.Framework.FileSystem) and a forms folder (made with
    /// NORLETEC.Framework.Forms) holding a main form SUBJ, a replicated comparables form COMPS, a photo form PHOTOS
    /// whose tags name its twelfth argument, and the sketch form SKETCH.
    /// </summary>
    public class ReportUtilsTests : IDisposable
    {
        private static readonly string PhotosEntry = "PHOTOS,A1,FRONT," + string.Join(",", Enumerable.Range(3, 9).Select(i => "A" + i)) + ",PHOTOPAGE";
        private readonly string _path = Path.Combine(Path.GetTempPath(), "norletec-" + Guid.NewGuid().ToString("N") + ".rpd");
        private readonly string _forms = NewFolder();
        private readonly FormFileManager _manager;

        public ReportUtilsTests()
        {
            Assert.True(LicenseUtilities.Validate());
            SaveForm("SUBJ", "SUBJ,SUBJ", "", true, false, NewField(@"\DATA\SUBJ\SUBJECT\ADDRESS_2", FieldFlags.Numeric), NewField(@"\DATA\SUBJ\SUBJECT\ADDRESS"), NewField(@"\DATA\SUBJ\COMP_SALES_1\PRICE", FieldFlags.Numeric));
            // COMPS is replicated, and its %NUM% and %PRIMARY% placeholders are filled in when the
            // pak is built, for example as "COMPS,COMP3,SUBJ".
            SaveForm("COMPS", "COMPS,COMP%NUM%,%PRIMARY%", "@1", false, true, NewField(@"\DATA\COMPS\COMP_SALES_1\PRICE", FieldFlags.Numeric), NewField(@"\DATA\COMPS\COMP_SALES_4\PRICE", FieldFlags.Numeric));
            SaveForm("PHOTOS", PhotosEntry, "", false, false, NewField(@"@12\PHOTO", FieldFlags.Image), NewField(@"@12\PHOTO_TITLE"));
            // Here "@1" names argument 1, so the sketch field resolves to
            // FLOORPLANPAGE1\DRAW_FILE.1.
            SaveForm("SKETCH", "SKETCH,FLOORPLANPAGE1,%PRIMARY%,Company_Logo_1", "", false, false, NewField(@"@1\DRAW_FILE.1", FieldFlags.Drawing));
            _manager = new FormFileManager(_forms);
        }

        public void Dispose()
        {
            File.Delete(_path);
            Directory.Delete(_forms, true);
        }

        /// <summary>One page and section; each field in a subsection of its own.</summary>
        private void SaveForm(string name, string cmdLine, string commonRoot, bool isMain, bool isReplicated, params Field[] fields)
        {
            var form = new Form { Name = name, CmdLine = cmdLine, ActualCommandLine = cmdLine, CommonRoot = commonRoot };
            form.Header.IsMain = isMain;
            form.Header.IsReplicated = isReplicated;
            var page = new Page(form, 0, "Page") { HMI = 10, VMI = 20, DPI = 300, AreaRect = new Rectangle(0, 0, 2550, 3300) };
            var section = new Section(page, 0, "Section");
            for (int i = 0; i < fields.Length; i++)
            {
                // Subsection indexes follow the field order, and null leaves each subsection
                // unnamed.
                var subSection = new SubSection(section, i, null);
                subSection.Fields.Add(fields[i]);
                section.AddSubSection(subSection);
            }
            page.AddSection(section);
            form.Pages.Add(page);
            form.Save(Path.Combine(_forms, name + ".frm"));
        }

        private ReportFile Create()
        {
            var report = new ReportFile();
            report.OpenFile(_path, LegacyOpenFlags.CreateReadWrite);
            return report;
        }

        private static byte[] Png(int width, int height)
        {
            var ms = new MemoryStream();
            new Bitmap(width, height).Save(ms, ImageFormat.Png);
            return ms.ToArray();
        }

        private static byte[] Pdf(int pages)
        {
            var pdf = new PdfDocument();
            for (int i = 0; i < pages; i++)
            {
                pdf.AddPage();
            }
            var ms = new MemoryStream();
            pdf.Save(ms, false);
            return ms.ToArray();
        }

        private INorletecDocument OpenDocument()
        {
            return new NorletecDocumentFactory(_manager, new FormDefinitionConverter()).Create(_path);
        }

        private static FieldEle Field(INorletecDocument document, string form, string tagName)
        {
            // Single throws unless exactly one form item has that name and exactly one of its
            // fields has that tag.
            return document.Items.OfType<IFormDocumentItem>().Single(i => i.Name == form).FormDef.Pages.SelectMany(p => p.Fields).Single(f => f.TagName == tagName);
        }

        [Fact]
        public void TheWritersFillAReportThatOpensAsADocument()
        {
            var pdf = Pdf(1);
            using (var report = Create())
            {
                var config = report.DefaultConfigIniFile;
                config.Primary = "SUBJ";
                config.PakEntryList.Add(new PakEntry("SUBJ,SUBJ"));
                config.PakEntryList.Add(new PakEntry(PhotosEntry));
                config.PakEntryList.Add(new PakEntry("NOFORM"));

                var tags = new TagWriter(_manager, report);
                tags.WriteTagData(@"\DATA\SUBJ\SUBJECT\ADDRESS", "1 Main St");
                // CITY is not a field on any form, so the writer refuses it.
                Assert.Throws<InvalidOperationException>(() => tags.WriteTagData(@"\DATA\SUBJ\SUBJECT\CITY", "Town"));
                // An "@1" path in a tag name is not resolved by TagWriter, so this write is
                // refused too.
                Assert.Throws<InvalidOperationException>(() => tags.WriteTagData(@"\DATA\SUBJ\@1\CITY", "Town"));
                var image = new ImageInsertRecord { Label = "front", Data = new Bitmap(4, 3), MetaData = new[] { "Front view" } };
                // The image goes into the PHOTOS layout's first photo slot, and an empty error
                // list means every record was placed.
                var errors = new ImageWriter(new PersistedImageSlotInfoRepository(_manager), report).Write(new[] { new LayoutInsertRecord { LayoutId = "PHOTOS", Records = new[] { image } } });
                Assert.Empty(errors);
                Assert.Empty(new SketchWriter(report).Write(Png(5, 2)));
                // The attachment is named after the file name without its extension; it is read
                // back below as "report".
                new AttachmentWriter(report).Write(pdf, @"C:\files\report.pdf");
                report.Close();
            }

            using (var document = OpenDocument())
            {
                // Items follow the pak: NOFORM has no form file and becomes a MissingForm item.
                // The sketch and attachment writers appended the SKETCH and .pdf entries
                // themselves.
                Assert.Equal(new[] { "Form SUBJ", "Form PHOTOS", "MissingForm NOFORM", "Form SKETCH", "Attachment .pdf" }, document.Items.Select(i => i.Type + " " + i.Name));
                var address = Field(document, "SUBJ", @"\DATA\SUBJ\SUBJECT\ADDRESS");
                Assert.Equal("1 Main St", document.GetTextData(address));
                Assert.Equal((ushort)FieldFlags.Text, document.GetTagInfo(address).DataStream.Flags);
                // The image record's metadata text became the data of the photo's title field.
                Assert.Equal("Front view", document.GetTextData(Field(document, "PHOTOS", @"PHOTOPAGE\PHOTO_TITLE")));
                Assert.Equal(new Size(4, 3), document.GetImage(Field(document, "PHOTOS", @"PHOTOPAGE\PHOTO")).Size);
                // PRICE is a numeric field, not an image field, so no image is found for it.
                Assert.False(document.ImageExists(Field(document, "SUBJ", @"\DATA\SUBJ\COMP_SALES_1\PRICE")));
                Assert.True(document.SketchExists(Field(document, "SKETCH", @"FLOORPLANPAGE1\DRAW_FILE.1")));
                Assert.Equal(new Size(5, 2), document.GetSketch(Field(document, "SKETCH", @"FLOORPLANPAGE1\DRAW_FILE.1")).Size);
                Assert.Equal("Arial", document.GetFontInfo(0).LogFont.lfFaceName);
                Assert.Equal(pdf, ((MemoryStream)document.GetAttachment("report")).ToArray());
            }
        }

        [Fact]
        public void APdfAttachmentIsAppendedToAPdfAndOtherTypesAreReported()
        {
            using (var report = Create())
            {
                new AttachmentWriter(report).Write(Pdf(2), "report.pdf");
                new AttachmentWriter(report).Write(new byte[] { 1, 2 }, "report.txt");
                report.Close();
            }
            var target = new PdfDocument();

            using (var document = OpenDocument())
            {
                var items = document.Items.Cast<IAttachmentDocumentItem>().ToArray();
                // A PDF attachment adds its pages to the target and reports no messages.
                Assert.Empty(items[0].AddToPdf(items[0].PakEntry, document, target));
                // Any other extension adds nothing and returns a single error message.
                var message = items[1].AddToPdf(items[1].PakEntry, document, target).Single();
                Assert.Equal(new object[] { StatusSeverity.Error, "Unable to handle attachments of type '.txt'" }, new object[] { message.Severity, message.Text });
            }
            // Only the two pages of the PDF attachment reach the target.
            Assert.Equal(2, target.PageCount);
        }

        [Fact]
        public void ThePakIsBuiltFromTheDataStoragesAndAStorageWithNoFormIsLeftOut()
        {
            using (var report = Create())
            {
                foreach (var storage in new[] { "OLD", "SUBJ", "COMP3" })
                {
                    // OLD matches no form, SUBJ matches the main form, and COMP3 matches the
                    // replicated COMPS form through its COMP%NUM% argument.
                    report.WriteTagData(@"\DATA\" + storage + @"\X", "1");
                }
                var builder = new PakBuilder { FormFileManager = _manager, PakName = "Pak" };

                builder.CreatePak(report);

                var config = report.DefaultConfigIniFile;
                Assert.Equal(new[] { "SUBJ,SUBJ", "COMPS,COMP3,SUBJ" }, config.PakEntryList.Select(e => e.CompleteEntry));
                // The main form becomes Primary, and Order lists both pak entries.
                Assert.Equal(new[] { "1,2,", "SUBJ", "Pak" }, new[] { config.GetValue("Options", "Order"), config.Primary, config.PakName });
                // A second build on a report that already has a pak throws.
                Assert.Throws<PakBuilderException>(() => builder.CreatePak(report));
            }
        }

        [Fact]
        public void ANewConfigGetsFormsByIdAndNumbersReplicatedCopies()
        {
            using (var report = Create())
            {
                var config = report.DefaultConfigIniFile;
                var generator = new ConfigIniGenerator(new PersistedFormInfoRepository(_manager), config);

                generator.CreateNew("SUBJ");
                // Names are matched without regard to case. SUBJ ends up in a single entry, while
                // each COMPS request adds a copy numbered 1, then 2. NOFORM matches no form and is
                // dropped.
                generator.AddForms(new[] { "SUBJ", "COMPS", "comps", "subj", "NOFORM" });

                Assert.Equal(new[] { "SUBJ", "Default" }, new[] { config.MainForm, config.PakName });
                Assert.Equal(new[] { "SUBJ,SUBJ", "COMPS,COMP1,SUBJ", "COMPS,COMP2,SUBJ" }, config.PakEntryList.Select(e => e.CompleteEntry));
            }
        }

        [Fact]
        public void ComparablesAreCountedAndThePrimaryFormsPathsWin()
        {
            using (var report = Create())
            {
                var config = report.DefaultConfigIniFile;
                // Primary is compared without regard to case, so "subj" still selects the SUBJ
                // form.
                config.Primary = "subj";
                foreach (var entry in new[] { "COMPS,COMP1,SUBJ", "SUBJ,SUBJ", ".pdf,report" })
                {
                    config.PakEntryList.Add(new PakEntry(entry));
                }
                var info = new ComparableInfo(_manager);

                // Only form entries count; the .pdf attachment adds no comparables.
                info.Initialize(config);

                // The highest sales comparable number on the forms is COMP_SALES_4, so the count
                // is 4; there are no rental fields.
                Assert.Equal(new[] { 4, 0 }, new[] { info.GetComparableCount(FormGroup.ComparableSalesGroup), info.GetComparableCount(FormGroup.ComparableRentalGroup) });
                // Comparable 1 exists on both SUBJ and COMPS, and the primary form's path wins.
                // Comparable 4 exists only on COMPS. Comparable 2 exists nowhere and gives an
                // empty string.
                Assert.Equal(new[] { @"SUBJ\COMP_SALES_1\", @"COMPS\COMP_SALES_4\", "" },
                    new[] { 1, 4, 2 }.Select(i => info.GetComparablePath(FormGroup.ComparableSalesGroup, i)));
            }
        }
    }
}
