using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NORLETEC.Tests.UAD;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Manager;

namespace NORLETEC.Tests.Manager
{
    /// <summary>
    /// A report file made with NORLETEC.Framework.FileSystem in the temp folder, with the given forms in its pak and the
    /// given tags written, opened as the dialogs' data source; the shipped FCTMap.xml is the map.
    /// </summary>
    internal sealed class UadReport : IDisposable
    {
        public static readonly string MapFile = UadTestData.MapFile;

        public readonly string FileName;
        public readonly RapidReportDataSource DataSource;

        public UadReport(string[] forms, IEnumerable<string> tags)
        {
            FileName = UadTestData.CreateReport(forms, new Dictionary<string, string>());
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
            Exception failure = null;
            int idle = 0;
            ThreadExceptionEventHandler onError = (sender, e) => failure = failure ?? e.Exception;
            Application.ThreadException += onError;
            try
            {
                using (var timer = new System.Windows.Forms.Timer { Interval = 150 })
                {
                    timer.Tick += (sender, e) =>
                    {
                        var top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible);
                        if (null == top)
                        {
                            return;
                        }
                        try
                        {
                            if (0 < queue.Count)
                            {
                                queue.Dequeue()(top);
                            }
                            else if (40 < ++idle)
                            {
                                throw new InvalidOperationException(top.GetType().Name + " stayed open: " + Errors(top));
                            }
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            top.DialogResult = DialogResult.Abort;
                        }
                    };
                    timer.Start();
                    T result = open();
                    if (null != failure)
                    {
                        throw new InvalidOperationException("while the dialog was open: " + failure.Message, failure);
                    }
                    return result;
                }
            }
            finally
            {
                Application.ThreadException -= onError;
            }
        }

        /// <summary>
        /// The messages the form's error provider shows.
        /// </summary>
        private static string Errors(Form form)
        {
            var field = form.GetType().GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic);
            var provider = null == field ? null : field.GetValue(form) as ErrorProvider;
            var controls = new List<Control> { form };
            for (int i = 0; i < controls.Count; i++)
            {
                controls.AddRange(controls[i].Controls.Cast<Control>());
            }
            return null == provider ? string.Empty : string.Join("; ", controls.Select(c => c.Name + ": " + provider.GetError(c)).Where(e => !e.EndsWith(": ")));
        }

        public static Action<Form> Press(string button)
        {
            // Posted, so that a dialog the click opens runs its own loop outside this tick (Mono
            // fires no tick while one is running).
            return form => form.BeginInvoke((Action)((Button)Control(form, button)).PerformClick);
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
                else if (target is DateTimePicker picker)
                {
                    picker.CustomFormat = "MM/yyyy";
                    picker.Value = DateTime.ParseExact(value, "MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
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
