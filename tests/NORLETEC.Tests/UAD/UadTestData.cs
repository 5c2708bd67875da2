/*
 * Sets up the shared UAD test data. A collection fixture saves form files for 1004_05UAD and
 * 1073_05AUAD into the common forms folder and deletes them afterwards. Helpers write and read
 * report files, and an in-memory IReportDataSource stands beside them. Tests in the UAD collection
 * share one fixture, so the forms exist before any parse looks them up. Report tags and memory
 * tags both use paths relative to DATA, so tests can compare their dictionaries directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NORLETEC.Framework;
using NORLETEC.Framework.FileSystem;
using NORLETEC.Framework.Forms;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using Xunit;

namespace NORLETEC.Tests.UAD
{
    /// <summary>
    /// The name must match the Collection attribute on the UAD test classes; xUnit then builds one
    /// UadForms for all of them and disposes it when they finish.
    /// </summary>
    [CollectionDefinition("UAD")]
    public class UadCollection : ICollectionFixture<UadForms>
    {
    }

    /// <summary>
    /// The two UAD forms the shipped map covers, saved where the parser's FormFileManager looks
    /// (the common forms folder, which the tests must be able to write) for the tests' run, and
    /// removed after it. 1004_05UAD shows the
    /// subject and comparables 1-3 on page 2 and comparables 4-6 on page 3; 1073_05AUAD shows them
    /// on pages 3 and 4.
    /// </summary>
    public class UadForms : IDisposable
    {
        private readonly List<string> _files = new List<string>();
        /// <summary>
        /// Read before the constructor creates the folder, so Dispose removes the folder only if it
        /// did not exist beforehand.
        /// </summary>
        private readonly bool _folderMade = !Directory.Exists(FilePathDefaults.CommonAppDataGenericForms);

        public UadForms()
        {
            Directory.CreateDirectory(FilePathDefaults.CommonAppDataGenericForms);
            // The grid goes on page 2 and the further comparables on page 3 for 1004_05UAD; for
            // 1073_05AUAD they go on pages 3 and 4.
            Save("1004_05UAD", 2, 3);
            Save("1073_05AUAD", 3, 4);
        }

        private void Save(string formId, int gridPage, int extraCompsPage)
        {
            var form = new Form { Name = formId, CmdLine = formId };
            // Pages run from 1 to extraCompsPage, with zero-based page indexes. Every page gets a
            // Grid section, even one with no fields, so the page numbers before the comparable
            // pages exist too.
            for (int number = 1; number <= extraCompsPage; number++)
            {
                var page = new Page(form, number - 1, "Page " + number);
                var section = new Section(page, 0, "Grid");
                if (number == gridPage)
                {
                    AddFields(section, 0, formId + @"\SUBJECT\");
                    for (int comp = 1; comp <= 3; comp++)
                        AddFields(section, comp, formId + @"\COMP_SALES_" + comp + @"\");
                }
                else if (number == extraCompsPage)
                {
                    for (int comp = 4; comp <= 6; comp++)
                        AddFields(section, comp, formId + @"\COMP_SALES_" + comp + @"\");
                }
                page.AddSection(section);
                form.Pages.Add(page);
            }
            string filename = Path.Combine(FilePathDefaults.CommonAppDataGenericForms, "norletec-tests-" + formId + ".frm");
            form.Save(filename);
            _files.Add(filename);
        }

        private static void AddFields(Section section, int id, string prefix)
        {
            // The subsection id is 0 for the subject and the comparable number otherwise. Each
            // subsection gets the same five fields, all at one fixed rectangle.
            var subSection = new SubSection(section, id, null);
            foreach (string tag in new[] { "GS_VIEW.1", "GS_DATE_TIME_O_SALE.1", "GS_SALE_FIN_CONCSSN.1", "GS_DATA_SOURCE.1", "GS_SALE_PRICE.1" })
            {
                var field = new Field(prefix + tag, null, FieldFlags.Text, FieldFormat.Commas);
                field.Positions.Add(new Rectangle(10, 20, 30, 40));
                subSection.Fields.Add(field);
            }
            section.AddSubSection(subSection);
        }

        public void Dispose()
        {
            // Only the files this fixture saved are deleted, and the folder is removed only when
            // the fixture made it.
            foreach (string file in _files)
                File.Delete(file);
            if (_folderMade)
                Directory.Delete(FilePathDefaults.CommonAppDataGenericForms);
        }
    }

    internal static class UadTestData
    {
        /// <summary>The map shipped with NORLETEC.UAD, copied beside the tests.</summary>
        public static string MapFile
        {
            // CodeBase is a URI, so it is turned into a local path before its folder is taken;
            // FCTMap.xml is looked for in the test output folder.
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(UadTestData).Assembly.CodeBase).LocalPath), "FCTMap.xml"); }
        }

        /// <summary>
        /// A report file in the temp folder whose pack holds the forms given, with the tags given
        /// (paths relative to \DATA).
        /// </summary>
        public static string CreateReport(string[] forms, IDictionary<string, string> tags)
        {
            // Asserting the library licence first makes a licence failure show here rather than as
            // a later file error.
            Assert.True(LicenseUtilities.Validate());
            string path = Path.Combine(Path.GetTempPath(), "norletec-uad-" + Guid.NewGuid().ToString("N") + ".rpd");
            using (var report = new ReportFile())
            {
                report.OpenFile(path, LegacyOpenFlags.CreateReadWrite);
                // Each pack entry is the form id twice, comma-separated.
                foreach (string form in forms)
                    report.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(form + "," + form));
                foreach (var tag in tags)
                    report.WriteTagData(tag.Key, tag.Value);
                report.Close();
            }
            return path;
        }

        /// <summary>Every tag under \DATA of a report file, by path relative to \DATA.</summary>
        public static Dictionary<string, string> ReadReport(string path)
        {
            using (var report = new ReportFile(path, LegacyOpenFlags.OpenReadWrite))
            {
                // Stream names are listed recursively under DATA and read back with the DATA
                // prefix restored; the keys ignore case, like MemoryDataSource's.
                return report.GetStreamNames(@"\DATA", "*", true)
                    .ToDictionary(tag => tag, tag => report.ReadTagData(@"\DATA\" + tag), StringComparer.OrdinalIgnoreCase);
            }
        }
    }

    /// <summary>
    /// A data source held in memory: tags by path relative to \DATA (a leading \DATA\ is dropped),
    /// and the forms of its pack.
    /// </summary>
    internal class MemoryDataSource : IReportDataSource
    {
        /// <summary>
        /// Keys ignore case, so a path matches whatever its casing.
        /// </summary>
        public readonly Dictionary<string, string> Tags = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public readonly HashSet<string> Forms = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public MemoryDataSource(params string[] forms)
        {
            Forms.UnionWith(forms);
        }

        private static string Key(string path)
        {
            // \DATA\ is six characters long, so Substring(6) leaves the path relative to DATA.
            return path.StartsWith(@"\DATA\", StringComparison.OrdinalIgnoreCase) ? path.Substring(6) : path;
        }

        public void Open(string dataSourceName) { }
        public void Close() { }
        public void Dispose() { }
        public bool HasFormInPak(string formName) { return Forms.Contains(formName); }

        public string ReadTagData(string tagPath)
        {
            string data;
            return Tags.TryGetValue(Key(tagPath), out data) ? data : string.Empty;
        }

        public void WriteTagData(string tagPath, string tagData) { Tags[Key(tagPath)] = tagData; }

        public bool RemoveDataStorage(string storagePath)
        {
            // The keys are copied with ToList before removing, because a dictionary cannot change
            // while it is enumerated. Only keys below the storage path match, so a key equal to
            // the path itself stays, and the call returns true either way.
            foreach (string key in Tags.Keys.Where(k => k.StartsWith(Key(storagePath) + @"\", StringComparison.OrdinalIgnoreCase)).ToList())
                Tags.Remove(key);
            return true;
        }

        public bool HasDataStorage(string storagePath) { return Tags.Keys.Any(k => k.StartsWith(Key(storagePath) + @"\", StringComparison.OrdinalIgnoreCase)); }
        /// <summary>
        /// No path has a picklist here, and item lookups return empty strings.
        /// </summary>
        public bool HasPicklist(string bsTagPath) { return false; }
        public string GetPicklistItems(string tagPath) { return string.Empty; }
        public string GetPicklistItemDescription(string tagPath, string itemLabel) { return string.Empty; }
    }
}
