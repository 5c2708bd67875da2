using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORLETEC.Framework.FileSystem;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager;
using Xunit;

namespace NORLETEC.Tests.Manager
{
    /// <summary>
    /// A report file made with 002 in the temp folder, with the given forms in its pak and the
    /// given tags written, opened as the dialogs' data source; the shipped FCTMap.xml is the map.
    /// </summary>
    internal sealed class UadReport : IDisposable
    {
        public static readonly string MapFile = Path.Combine(Path.GetDirectoryName(typeof(UadReport).Assembly.Location), "FCTMap.xml");

        public readonly string FileName = Path.Combine(Path.GetTempPath(), "norletec-uad-" + Guid.NewGuid().ToString("N") + ".rpd");
        public readonly RapidReportDataSource DataSource;

        public UadReport(string[] forms, IEnumerable<string> tags)
        {
            Assert.True(LicenseUtilities.Validate());
            using (var report = new ReportFile())
            {
                report.OpenFile(FileName, LegacyOpenFlags.CreateReadWrite);
                foreach (string form in forms)
                {
                    report.DefaultConfigIniFile.PakEntryList.Add(new PakEntry(form));
                }
                report.Close();
            }
            DataSource = new RapidReportDataSource(FileName);
            foreach (string tag in tags)
            {
                int equals = tag.IndexOf('=');
                DataSource.WriteTagData(tag.Substring(0, equals), tag.Substring(equals + 1));
            }
        }

        public string this[string tagPath]
        {
            get { return DataSource.ReadTagData(tagPath); }
        }

        public UadManager Manager()
        {
            return new UadManager { MapFile = MapFile, DataSource = DataSource };
        }

        public void Dispose()
        {
            DataSource.Dispose();
            File.Delete(FileName);
        }
    }

    /// <summary>
    /// Works the dialogs a test opens, as a user would: while the modal loop runs, each step acts
    /// on a timer tick on the form shown on top (set a control by its field name, press a button).
    /// </summary>
    internal static class DialogDriver
    {
        public static T While<T>(Func<T> open, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            using (var timer = new Timer { Interval = 150 })
            {
                timer.Tick += (sender, e) =>
                {
                    var top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                    if (null != top && 0 < queue.Count)
                    {
                        queue.Dequeue()(top);
                    }
                };
                timer.Start();
                return open();
            }
        }

        public static Action<Form> Press(string button)
        {
            return form => ((Button)Control(form, button)).PerformClick();
        }

        public static Action<Form> Close(DialogResult result)
        {
            return form => form.DialogResult = result;
        }

        /// <summary>
        /// A text box or combo box gets the text, a list's item with that Tag is selected, a radio
        /// button or check box is checked by "true"/"false".
        /// </summary>
        public static Action<Form> Set(string control, string value)
        {
            return form =>
            {
                var target = Control(form, control);
                if (target is ComboBox combo && combo.Items.Cast<object>().Any(item => item is NORLETEC.UAD.API.IDialogListItem))
                {
                    combo.SelectedItem = combo.Items.Cast<NORLETEC.UAD.API.IDialogListItem>().First(item => item.Tag == value);
                }
                else if (target is ButtonBase check && !(target is Button))
                {
                    target.GetType().GetProperty("Checked").SetValue(target, bool.Parse(value));
                }
                else
                {
                    target.Text = value;
                }
            };
        }

        public static Control Control(Form form, string name)
        {
            return (Control)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }
    }
}
