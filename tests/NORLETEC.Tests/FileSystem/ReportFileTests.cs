/*
 * Exercises the report file store end to end: creating and reopening files, tags and raw streams,
 * folders, disk import and export, ini sections saved on close, addendum and rule-result decoding,
 * font tables, the Ninject factory, the license handshake, and error formatting. Each test
 * licenses the library in the constructor, works on its own temp file through Create or Reopen,
 * and relies on Dispose to delete it. Tests that need a file already on disk create it first and
 * close it before reopening.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.FileSystem.Modules;
using NORLETEC.Framework.Factories;
using Ninject;
using Xunit;

namespace NORLETEC.Tests.FileSystem
{
    /// <summary>
    /// Each test works on a report file of its own, made in the temp folder and licensed as a
    /// host does it.
    /// </summary>
    public class ReportFileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh GUID-named path
        /// and tests never share a file.
        /// </summary>
        private readonly string _path = Path.Combine(Path.GetTempPath(), "norletec-" + Guid.NewGuid().ToString("N") + ".rpd");

        public ReportFileTests()
        {
            // ReportFile's constructor needs a validated license; without this call every Create
            // or Reopen would throw LicenseException.
            Assert.True(LicenseUtilities.Validate());
        }

        public void Dispose()
        {
            // This runs even when the test has failed, so temp files do not pile up between runs.
            File.Delete(_path);
        }

        private ReportFile Create()
        {
            var report = new ReportFile();
            // CreateReadWrite makes a new file, while Reopen below uses OpenReadWrite and so needs
            // a file an earlier Create has already closed.
            report.OpenFile(_path, LegacyOpenFlags.CreateReadWrite);
            return report;
        }

        private ReportFile Reopen()
        {
            return new ReportFile(_path, LegacyOpenFlags.OpenReadWrite);
        }

        [Fact]
        public void CreatesOpensAndClosesAReportFile()
        {
            using (var report = Create())
            {
                Assert.True(report.IsOpen);
                report.WriteTagData(@"\DATA\F\SUBJECT\ADDRESS", "1 Main St");
                // Closing explicitly here, before the using block ends, lets IsOpen be checked
                // while the object is still alive.
                report.Close();
                Assert.False(report.IsOpen);
            }
            // A plain-text sibling file gives IsFileRapid a negative case that does exist on disk.
            File.WriteAllText(_path + ".txt", "not a report");
            try
            {
                Assert.True(CompoundFile.IsFileRapid(_path));
                Assert.False(CompoundFile.IsFileRapid(_path + ".txt"));
            }
            finally
            {
                File.Delete(_path + ".txt");
            }
            using (var report = Reopen())
            {
                Assert.Equal("1 Main St", report.ReadTagData(@"\DATA\F\SUBJECT\ADDRESS"));
                Assert.True(report.HasTag(@"\DATA\F\SUBJECT\ADDRESS", true));
                Assert.False(report.HasTag(@"\DATA\F\SUBJECT\CITY", true));
            }
        }

        [Fact]
        public void ReadsAndWritesStreamsAndTagsAndRaisesEvents()
        {
            var read = new List<string>();
            var written = new List<string>();
            using (var report = Create())
            {
                report.StreamRead += (s, e) => read.Add(e.StreamName);
                report.StreamWrite += (s, e) => written.Add(e.StreamName);

                // The relative path "F\T" is read back under \DATA\F\T, so tag paths without a
                // leading backslash resolve under the DATA storage.
                report.WriteTagData(@"F\T", "value");
                report.WriteStream(new NORLETECCompoundStream(@"\RAW\BYTES", new byte[] { 1, 2, 3 }));

                Assert.Equal("value", report.ReadTagData(@"\DATA\F\T"));
                var tag = report.ReadStream(@"\DATA\F\T");
                Assert.True(tag.IsTag);
                Assert.Equal("value", tag.TagData);
                // DataLength counts the five bytes of "value".
                Assert.Equal(5, tag.DataLength);
                var accented = new NORLETECCompoundStream { Name = @"\DATA\F\NAME", TagData = "Zo\u00EB" };
                // For a non-ASCII value, DataLength follows the byte count of Encoding.Default
                // rather than the character count. "Zoë" is three characters, but it takes four
                // bytes in UTF-8.
                Assert.Equal(new object[] { "Zo\u00EB", Encoding.Default.GetByteCount("Zo\u00EB") }, new object[] { accented.TagData, (int)accented.DataLength });
                Assert.Equal(new byte[] { 1, 2, 3 }, report.ReadStream(@"\RAW\BYTES").RawData);
                Assert.Equal(3, report.GetStreamLength(@"\RAW\BYTES"));
                Assert.Equal(NodeTypes.StreamWithData, report.GetNodeType(@"\DATA\F\T"));
                Assert.Equal(NodeTypes.NotExists, report.GetNodeType(@"\DATA\F\NONE"));
            }
            // The event lists are checked after disposal; the handlers ran during the tag write
            // and the tag read above.
            Assert.Contains(@"\DATA\F\T", written);
            Assert.Contains(@"\DATA\F\T", read);
        }

        [Fact]
        public void ListsSearchesAndManagesFolders()
        {
            using (var report = Create())
            {
                report.WriteTagData(@"\DATA\F\A1", "1");
                report.WriteTagData(@"\DATA\F\A2", "2");
                report.WriteTagData(@"\DATA\F\G\B1", "3");

                // Streams and storages are listed apart. G is a storage, so it never shows up
                // among the stream names.
                Assert.Equal(new[] { "A1", "A2" }, report.GetStreamNames(@"\DATA\F"));
                // The second argument is a wildcard pattern, so "*2" keeps only names ending in 2.
                Assert.Equal(new[] { "A2" }, report.GetStreamNames(@"\DATA\F", "*2"));
                Assert.Equal(new[] { "G" }, report.GetStorageNames(@"\DATA\F"));
                Assert.True(report.HasFolder(@"\DATA\F\G"));
                // HasFolder is false when a parent storage, here NONE, does not exist either.
                Assert.False(report.HasFolder(@"\DATA\NONE\G"));

                Assert.True(report.MkDir(@"\NEW"));
                Assert.True(report.ChDir(@"\NEW"));
                Assert.True(report.Rename(@"\DATA\F\A1", "A3"));
                // After the rename A3 is listed after A2, which is the order this assertion
                // expects.
                Assert.Equal(new[] { "A2", "A3" }, report.GetStreamNames(@"\DATA\F"));
                Assert.True(report.DelFile(@"\DATA\F\A2"));
                Assert.True(report.RmDir(@"\NEW"));
                Assert.False(report.HasFolder(@"\NEW"));
                // DelDirectory removes G together with its stream B1, leaving only A3 under F.
                Assert.True(report.DelDirectory(@"\DATA\F\G"));
                Assert.Equal(new[] { "A3" }, report.GetStreamNames(@"\DATA\F"));
            }
        }

        [Fact]
        public void InsertsAndExtractsDiskFiles()
        {
            // The source and target sit beside the report path and are deleted in the finally
            // block whether or not the asserts pass.
            string source = _path + ".in", target = _path + ".out";
            File.WriteAllBytes(source, Encoding.ASCII.GetBytes("disk data"));
            try
            {
                using (var report = Create())
                {
                    // InsertStream copies the disk file's bytes into the report, and ExtractStream
                    // writes them back out to the target path.
                    report.InsertStream(source, @"\FILES\DOC");
                    report.ExtractStream(@"\FILES\DOC", target);
                }
                Assert.Equal("disk data", File.ReadAllText(target));
            }
            finally
            {
                File.Delete(source);
                File.Delete(target);
            }
        }

        [Fact]
        public void IniFilesAreSavedOnCloseAndReadBack()
        {
            using (var report = Create())
            {
                var config = report.DefaultConfigIniFile;
                // Pak entries are numbered from 1 in the Pack section, and Options/Order is
                // written as "1,2," for these two entries when the file closes.
                config.PakEntryList.Add(new PakEntry("URAR,a,b"));
                config.PakEntryList.Add(new PakEntry(".PHOTO"));
                config.MainForm = "URAR";
                config.FileId = "F-1";
                config.NeedsTOC = true;
                report.OptionsIniFile.WriteValue("Global", "Units", 2);
                report.PrePopIniFile.InsertPrePop("LOCAL", true, false);
                report.PrePopIniFile.InsertPrePop("REMOTE", false, false, false, true);
                // Inserting LOCAL again does not add a third PrePop entry; it only updates LOCAL's
                // own section.
                report.PrePopIniFile.InsertPrePop("LOCAL", false, true);
                // The ini objects are only persisted on Close, and the reopened file below is what
                // proves it.
                report.Close();
            }
            using (var report = Reopen())
            {
                var config = report.DefaultConfigIniFile;
                Assert.Equal("1,2,", config.GetValue("Options", "Order"));
                Assert.Equal(new[] { "URAR,a,b", ".PHOTO" }, config.PakEntryList.Select(e => e.CompleteEntry));
                Assert.Equal("URAR,a,b", config.GetValue("Pack", "1"));
                // Primary reads back the value that was written through MainForm.
                Assert.Equal("URAR", config.Primary);
                Assert.Equal("F-1", config.FileId);
                Assert.True(config.NeedsTOC);
                // NeedsCompanyInfo was never set, so it reads back as false.
                Assert.False(config.NeedsCompanyInfo);
                Assert.Equal(2, report.OptionsIniFile.GetValue("Global", "Units", 0));
                var prePop = report.PrePopIniFile;
                Assert.Equal("LOCAL", prePop.GetValue("PrePop", "1"));
                Assert.Equal("REMOTE", prePop.GetValue("PrePop", "2"));
                Assert.Equal("1", prePop.GetValue("LOCAL", "IterateSubFolders"));
                Assert.Equal("1", prePop.GetValue("REMOTE", "DoAlways"));
            }
        }

        [Fact]
        public void PackEntriesParseFormsAndAttachments()
        {
            var form = new PakEntry("URAR,a,b");
            var attachment = new PakEntry(".PHOTO");

            Assert.Equal("URAR", form.Moniker);
            Assert.True(form.IsForm);
            // Argument indexes start after the moniker, so index 0 is "a" and index 1 is "b".
            // Index 2 is past the end and throws.
            Assert.Equal("b", form.GetCmdArgument(1));
            // An entry that starts with a dot is an attachment rather than a form.
            Assert.True(attachment.IsAttachment);
            Assert.Equal(".PHOTO", attachment.CompleteEntry);
            Assert.Throws<IndexOutOfRangeException>(() => form.GetCmdArgument(2));
        }

        [Fact]
        public void TagInfoCarriesAddendumImagesAndReviewResults()
        {
            using (var report = Create())
            {
                report.DefaultConfigIniFile.LastRuleFileDescription = "RULES";
                report.WriteTagData(@"\DATA\F\COMMENT", "see addendum");
                // The addendum stream holds two NUL-terminated RTF texts, a header and a body.
                // When read, the body's font table is dropped and \par becomes a newline, giving
                // "Body\ntext".
                byte[] addendum = Encoding.ASCII.GetBytes(@"{\rtf1 Head}" + "\0" + @"{\rtf1{\fonttbl{\f0 Arial;}}Body\par text}" + "\0");
                report.WriteStream(new NORLETECCompoundStream(@"\ADDENDUM\F\COMMENT", addendum));
                // Rule results for a tag live under ANALYSIS\RULES\ERRORS2 followed by the tag's
                // path below DATA. The stream concatenates two records, and the second has level
                // 2, which is read as Warning.
                report.WriteStream(new NORLETECCompoundStream(@"\ANALYSIS\RULES\ERRORS2\F\COMMENT", RuleRecord(1, 42, "Fill it") .Concat(RuleRecord(2, 43, "Check")).ToArray()));
                report.WriteTagData(@"\ANALYSIS\RULES\RM_ERROR_COUNT", "1");
                // RulesResultsFactory reads the summary from these two tags: an error count of 1,
                // and "X" meaning PassedYes.
                report.WriteTagData(@"\ANALYSIS\RULES\RM_PASSED_YES_X", "X");

                // An image tag's data, "KEY1", is the key that ImagePathTempl turns into the name
                // of the stream holding the image.
                var image = new NORLETECCompoundStream { Name = @"\DATA\F\PHOTO", TagData = "KEY1", Flags = 0x1001 };
                report.WriteTagInfo(@"\DATA\F\PHOTO", new TagInfo { DataStream = image }, TagOptions.TagStream);
                var imageData = new RedirectedImageData { Image = new Bitmap(4, 3) };
                imageData.ImageStream.Name = string.Format(RedirectedImageData.ImagePathTempl, "KEY1");
                report.WriteStream(imageData.ImageStream);

                var info = report.ReadTagInfo(@"\DATA\F\COMMENT", TagOptions.FullTag);
                Assert.Equal("see addendum", info.DataStream.TagData);
                Assert.Equal("Head", info.AddendumData.HeaderText);
                Assert.Equal("Body\ntext", info.AddendumData.BodyText);
                Assert.Equal(2, info.RMResultList.Count);
                Assert.Equal("Fill it", info.RMResultList[0].ResponseText);
                Assert.Equal(RMRuleLevels.Warning, info.RMResultList[1].RuleLevel);

                // The RedirectedData option makes ReadTagInfo follow the key to the image stream
                // and load the bitmap.
                var photo = report.ReadTagInfo(@"\DATA\F\PHOTO", TagOptions.RedirectedData);
                Assert.True(photo.IsImageRedirector);
                Assert.Equal(new Size(4, 3), ((IRedirectedImageData)photo.RedirectedData).Image.Size);

                var results = RulesResultsFactory.Create(report);
                Assert.Equal(1, results.Summary.ErrorCount);
                Assert.True(results.Summary.PassedYes);
                Assert.Equal("RULES", results.Summary.LastRuleFileDescription);
                // ResultsByTag has a single entry because only COMMENT has rule results, and that
                // entry carries both records.
                Assert.Equal(2, results.ResultsByTag.Single().Results.Count);
            }
        }

        /// <summary>
        /// Builds one rule-result record, written little-endian by BinaryWriter. It holds a short
        /// level and an int rule id, then three int zeros and two short zeros, which make a 22-byte
        /// header. The ASCII response text ends in a newline.
        /// </summary>
        private static IEnumerable<byte> RuleRecord(short level, int ruleId, string text)
        {
            var ms = new MemoryStream();
            var writer = new BinaryWriter(ms);
            writer.Write(level);
            writer.Write(ruleId);
            writer.Write(0);
            writer.Write(0);
            writer.Write(0);
            writer.Write((short)0);
            writer.Write((short)0);
            writer.Write(Encoding.ASCII.GetBytes(text + "\n"));
            return ms.ToArray();
        }

        [Fact]
        public void ReadsTheStoredFontTableOrADefaultFont()
        {
            using (var report = Create())
            {
                // A new file has no FONTDATA stream, so FontInfo falls back to a default font
                // whose face is Arial.
                Assert.Equal("Arial", report.FontInfo[0].LogFont.lfFaceName);
            }
            using (var report = Reopen())
            {
                var ms = new MemoryStream();
                var writer = new BinaryWriter(ms);
                // Each font record is a short count, an 18-byte block, a 32-byte zero-padded ASCII
                // face name and an int color, 56 bytes in all. The record whose count is -1 is the
                // one that comes back as AddendumFont.
                foreach (var font in new[] { new { Count = (short)2, Name = "Times", Color = 0x0000FF }, new { Count = (short)-1, Name = "Courier", Color = 0 } })
                {
                    writer.Write(font.Count);
                    // This fixed block is what the lfHeight and lfWeight assertions below expect
                    // to read back.
                    writer.Write(new byte[] { 0xF4, 0xFF, 0, 0, 0, 0, 0, 0, 0x90, 0x01, 1, 0, 0, 0, 0, 0, 0, 0 });
                    var name = new byte[32];
                    Encoding.ASCII.GetBytes(font.Name).CopyTo(name, 0);
                    writer.Write(name);
                    writer.Write(font.Color);
                }
                report.WriteStream(new NORLETECCompoundStream(@"\CONFIGURATION\FONTDATA", ms.ToArray()));

                var fonts = report.FontInfo;
                Assert.Equal("Times", fonts[0].LogFont.lfFaceName);
                Assert.Equal(-12, fonts[0].LogFont.lfHeight);
                Assert.Equal(400, fonts[0].LogFont.lfWeight);
                // The color int 0x0000FF has red in its low byte, so it reads back with R equal to
                // 255.
                Assert.Equal(255, fonts[0].Color.R);
                Assert.Equal("Courier", fonts.AddendumFont.LogFont.lfFaceName);
            }
        }

        [Fact]
        public void TheFactoryIsServedThroughTheModule()
        {
            // The factory opens an existing file, so one is created and closed before it is used.
            using (Create()) { }
            Services.Initialize(new StandardKernel(new FileSystemModule()));
            try
            {
                var factory = Services.Get<IReportFileFactory>();
                // The module binds the factory as a single instance, so both Get calls return the
                // same object.
                Assert.Same(factory, Services.Get<IReportFileFactory>());
                using (var report = factory.Create(_path))
                {
                    Assert.True(report.IsOpen);
                }
                // An empty path is rejected with ArgumentNullException, not just a null one.
                Assert.Throws<ArgumentNullException>(() => factory.Create(string.Empty));
            }
            finally
            {
                // Resetting the service locator keeps this kernel from leaking into other tests.
                Services.Initialize(null);
            }
        }

        [Fact]
        public void AReportFileNeedsTheLibraryHandshake()
        {
            var licenser = new Licenser();
            uint seed = licenser.GetSeed();
            // Answering the challenge with a value one off from the computed response fails the
            // handshake and leaves the library unlicensed.
            Assert.False(licenser.ChallengeSeed(seed, LicenseUtilities.ComputeChallenge(seed) + 1));
            try
            {
                Assert.Throws<LicenseException>(() => new ReportFile());
            }
            finally
            {
                // Validating again in finally restores the license even if the assert above fails,
                // so later constructors work.
                Assert.True(LicenseUtilities.Validate());
            }
            using (var report = new ReportFile())
            {
                Assert.False(report.IsOpen);
            }
        }

        [Fact]
        public void ErrorsCarryPathsWithBracesAndTheirHResult()
        {
            // The path contains braces, but it is passed as a format argument, so it is
            // substituted once and shows up literally in Message.
            var e = new NORLETECCompoundFileException(NORLETEC.Framework.HResults.E_ErrorOpeningFile, "Cannot open {0}", @"C:\{odd}.rpd");

            Assert.Equal(@"Cannot open C:\{odd}.rpd", e.Message);
            Assert.Equal((int)NORLETEC.Framework.HResults.E_ErrorOpeningFile, e.HResult);
        }
    }
}
