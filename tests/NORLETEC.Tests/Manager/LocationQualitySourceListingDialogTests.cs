/*
 * Drives the location, quality, data source and listing history dialogs end to end through a
 * seeded one-form report. Each row writes one field's text, checks that the manager has a dialog
 * for that field, and opens it with ShowDialog inside DialogDriver.While. The row's
 * "control=value" steps are then replayed on timer ticks. The OK theory compares every expected
 * tag path with what the report holds. The refusal theory reads the dialog's private error
 * provider after OK, cancels, and checks that the seeded text is unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using Xunit;
using static NORLETEC.Tests.Manager.DialogDriver;

namespace NORLETEC.Tests.Manager
{
    /// <summary>
    /// The location, quality, comparable data source and listing history dialogs, opened by the
    /// host's call (UadManager.ShowDialog) on a field of a report whose text is seeded: the
    /// controls are set, then OK; or an entry the dialog refuses, then OK, then Cancel.
    /// </summary>
    public class LocationQualitySourceListingDialogTests
    {
        /// <summary>
        /// Each row uses one of these two forms, and the same name is the first segment of every
        /// tag path in that row.
        /// </summary>
        private const string F = "1004_05UAD", C = "1073_05AUAD";

        // form, page, tag, comparable as the host gives it (-1 subject, 0 the first comparable),
        // the field's text, the "control=value" steps, the tags expected after OK (the field last).
        public static IEnumerable<object[]> Dialogs()
        {
            // Seeded N;Res; with the rating set to Adverse and a second factor Busy Road, the
            // sub-fields get Adverse and Residential, and the field text is rebuilt as
            // A;Res;BsyRd.
            yield return Row(F, 2, "GS_LOCATION.1", 0, @"1004_05UAD\COMP_SALES_1\GS_LOCATION.1=N;Res;",
                new[] { "ratingComboBox=Adverse", "factor2ComboBox=Busy Road" },
                @"1004_05UAD\UAD\COMP_SALES_1\LOCATION_RATING.1=Adverse", @"1004_05UAD\UAD\COMP_SALES_1\LOCATION_FACTOR1.1=Residential",
                @"1004_05UAD\COMP_SALES_1\GS_LOCATION.1=A;Res;BsyRd");
            // A factor not in the list is Other, kept with its description.
            yield return Row(C, 3, "GS_LOCATION.1", -1, @"1073_05AUAD\SUBJECT\GS_LOCATION.1=N;Res;Near rail line",
                new[] { "ratingComboBox=Beneficial" },
                @"1073_05AUAD\UAD\SUBJECT\LOCATION_FACTOR2.1=Other", @"1073_05AUAD\UAD\SUBJECT\LOCATION_FACTOR2_OTHER.1=Near rail line",
                @"1073_05AUAD\SUBJECT\GS_LOCATION.1=B;Res;Near rail line");
            // Comparable 3 addresses COMP_SALES_4 in the paths, because the host counts
            // comparables from 0 and the tag groups count from 1; likewise 0 maps to COMP_SALES_1
            // and 1 to COMP_SALES_2.
            yield return Row(F, 7, "GS_QUALITY_OF_CONST.1", 3, @"1004_05UAD\COMP_SALES_4\GS_QUALITY_OF_CONST.1=Q4",
                new[] { "qualityRatingComboBox=Q3" },
                @"1004_05UAD\UAD\COMP_SALES_4\QUALITY_RATING.1=Q3", @"1004_05UAD\COMP_SALES_4\GS_QUALITY_OF_CONST.1=Q3");
            // Checking the unknown box keeps the source name MLS #4411, but DAYS_ON_MARKET becomes
            // Unk and DOM 45 in the field is replaced by DOM Unk.
            yield return Row(C, 3, "GS_DATA_SOURCE.1", 1, @"1073_05AUAD\COMP_SALES_2\GS_DATA_SOURCE.1=MLS #4411;DOM 45",
                new[] { "daysOnMarketUnknownCheckBox=true" },
                @"1073_05AUAD\UAD\COMP_SALES_2\DATA_SOURCE.1=MLS #4411", @"1073_05AUAD\UAD\COMP_SALES_2\DAYS_ON_MARKET.1=Unk",
                @"1073_05AUAD\COMP_SALES_2\GS_DATA_SOURCE.1=MLS #4411;DOM Unk");
            // Offered for sale: the days on market lead the field; not offered: the description alone.
            yield return Row(F, 1, "HIST_LIST_LAST_12_DESC.1", -1, @"1004_05UAD\SUBJECT\HIST_LIST_LAST_12_DESC.1=MLS, public records",
                new[] { "yesRadioButton=true", "daysOnMarketTextBox=12" },
                @"1004_05UAD\UAD\SUBJECT\LISTING_DAYS_ON_MARKET.1=12", @"1004_05UAD\SUBJECT\HIST_LIST_LAST_12_DESC.1=DOM 12;MLS, public records");
            // Choosing No drops the seeded DOM 30, so LISTING_DAYS_ON_MARKET is expected to be
            // empty and the field keeps only the description.
            yield return Row(C, 1, "HIST_LIST_LAST_12_DESC.1", -1, @"1073_05AUAD\SUBJECT\HIST_LIST_LAST_12_DESC.1=DOM 30;MLS #77 listed 01/05 at $300,000",
                new[] { "noRadioButton=true" },
                @"1073_05AUAD\UAD\SUBJECT\LISTING_DAYS_ON_MARKET.1=", @"1073_05AUAD\UAD\SUBJECT\LISTING_HISTORY.1=MLS #77 listed 01/05 at $300,000",
                @"1073_05AUAD\SUBJECT\HIST_LIST_LAST_12_DESC.1=MLS #77 listed 01/05 at $300,000");
        }

        // The same dialogs with an entry they refuse, and the control that reports it.
        public static IEnumerable<object[]> Refusals()
        {
            // Other as the first factor with no description text is refused, and the error sits on
            // factor1OtherTextBox.
            yield return Row(F, 2, "GS_LOCATION.1", -1, @"1004_05UAD\SUBJECT\GS_LOCATION.1=N;Res;", new[] { "factor1ComboBox=Other" }, "factor1OtherTextBox");
            // An empty rating is refused on the rating combo itself; comparable 5 addresses
            // COMP_SALES_6.
            yield return Row(C, 7, "GS_QUALITY_OF_CONST.1", 5, @"1073_05AUAD\COMP_SALES_6\GS_QUALITY_OF_CONST.1=Q2", new[] { "qualityRatingComboBox=" }, "qualityRatingComboBox");
            // The entry "8 days" is refused by the days on market text box.
            yield return Row(F, 2, "GS_DATA_SOURCE.1", 2, @"1004_05UAD\COMP_SALES_3\GS_DATA_SOURCE.1=MLS #9;DOM 8", new[] { "daysOnMarketTextBox=8 days" }, "daysOnMarketTextBox");
            // Clearing the description is refused.
            yield return Row(F, 1, "HIST_LIST_LAST_12_DESC.1", -1, @"1004_05UAD\SUBJECT\HIST_LIST_LAST_12_DESC.1=DOM 3;MLS #5", new[] { "descriptionTextBox=" }, "descriptionTextBox");
        }

        /// <summary>
        /// Packs one theory row in the parameter order of both test methods. Because expected is
        /// params, OK rows can list any number of tags, while a refusal row passes its single
        /// control name in the same slot.
        /// </summary>
        private static object[] Row(string form, int page, string tag, int comparable, string seed, string[] steps, params string[] expected)
        {
            return new object[] { form, page, tag, comparable, seed, steps, expected };
        }

        private static IFormFieldLocation Location(string form, int page, string tag, int comparable)
        {
            // A negative comparable selects the subject group and 0 or more selects comparable
            // sales; the index itself is passed on unchanged either way.
            return new FormFieldLocation(form, page, tag, comparable < 0 ? TagGroupType.Subject : TagGroupType.ComparableSales, comparable);
        }

        private static IDialogHost Host()
        {
            // Every row shows guidance and places the dialog at the field.
            return new NORLETEC.UAD.Manager.DialogHost { Options = new NORLETEC.UAD.Manager.DialogOptions { GuidanceState = Visibility.Show, WindowPosition = Position.AtField } };
        }

        private static Action<Form>[] Steps(string[] steps, params Action<Form>[] then)
        {
            // Each step becomes a Set on its named control, in row order, and the follow-up
            // actions run after them, one action per timer tick.
            return steps.Select(step => Set(Path(step), Value(step))).Concat(then).ToArray();
        }

        /// <summary>
        /// The path is everything before the first '=', so a value may contain '=' but a path may
        /// not. A string with no '=' makes IndexOf return -1 and Substring throw.
        /// </summary>
        private static string Path(string pair) { return pair.Substring(0, pair.IndexOf('=')); }

        private static string Value(string pair) { return pair.Substring(pair.IndexOf('=') + 1); }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void OkWritesTheSubFieldsAndTheFieldsText(string form, int page, string tag, int comparable, string seed, string[] steps, string[] expected)
        {
            using (var report = new UadReport(new[] { form }, new[] { seed }))
            {
                var manager = report.Manager();
                // Fails here, with the manager's error text, if the field has no dialog, before
                // any modal loop is started.
                Assert.True(manager.HasDialog(Location(form, page, tag, comparable)), manager.LastErrorText);

                // ShowDialog runs modally inside While; the steps fill the controls and OK is
                // pressed last, which ends the loop and lets While return ShowDialog's result.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true), Steps(steps, Press("okButton")));

                Assert.True(ShowDialogResult.Success == result, result + " " + manager.LastErrorText);
                // Values are compared in row order, with the field's own text last. A null read
                // becomes an empty string, so an expected empty value such as
                // LISTING_DAYS_ON_MARKET= matches a tag that was never written.
                Assert.Equal(expected.Select(Value), expected.Select(pair => report[Path(pair)] ?? string.Empty));
            }
        }

        [Theory]
        [MemberData(nameof(Refusals))]
        public void ARefusedEntryIsReportedAndNotWritten(string form, int page, string tag, int comparable, string seed, string[] steps, string[] control)
        {
            using (var report = new UadReport(new[] { form }, new[] { seed }))
            {
                var manager = report.Manager();
                string error = null;
                Action<Form> readError = dialog =>
                {
                    // The error provider is a private field read by reflection, and GetError is
                    // asked about the control the row names; the text is kept for the assertion
                    // made after the loop ends.
                    var errorProvider = (ErrorProvider)dialog.GetType().GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                    error = errorProvider.GetError(Control(dialog, control[0]));
                };

                // OK leaves the dialog open on the refused entry; it is then cancelled.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true),
                    Steps(steps, Press("okButton"), readError, Close(DialogResult.Cancel)));

                // Cancelled shows that OK did not close the dialog: the refused entry kept it open
                // until Close(Cancel) ran on a later tick.
                Assert.True(ShowDialogResult.Cancelled == result, result + " " + manager.LastErrorText);
                Assert.False(string.IsNullOrEmpty(error));
                // The seeded field text reads back unchanged, so nothing from the refused dialog
                // was written.
                Assert.Equal(Value(seed), report[Path(seed)]);
            }
        }
    }
}
