/*
 * Drives the design, site and financial assistance dialogs through UadManager.ShowDialog on a
 * report seeded with one form's tags. Each test hands DialogDriver.While the ShowDialog call and a
 * list of steps for the open dialog. The first theory records one text box's opening text, sets
 * controls, presses OK and compares the written tags. The second sets one control, presses OK,
 * reads the dialog's private errorProvider by reflection, then cancels. After that it checks that
 * the seeded tags are unchanged.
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
    /// The design (style), site and financial assistance dialogs, opened by the host's call
    /// (UadManager.ShowDialog) on a field whose text is seeded: the dialog opens on the parsed
    /// value, OK writes the UAD sub-fields and the field's pdf view, a refused entry is marked and
    /// not written.
    /// </summary>
    public class DesignSiteConcessionsDialogTests
    {
        /// <summary>
        /// F and C are the two form ids rows are written against; each tag path starts with the
        /// same id.
        /// </summary>
        private const string F = "1004_05UAD", C = "1073_05AUAD";

        // form, page, tag, comparable as the host gives it (-1 subject, 0 the first comparable),
        // seeded tags, a text box and the text it opens with, the controls set, the tags after OK.
        public static IEnumerable<object[]> Dialogs()
        {
            // Comparable 0 maps to COMP_SALES_1. The dialog opens with 2 stories parsed from
            // DT2;Colonial, and setting 1.5 rewrites the field to DT1.5;Colonial.
            yield return new object[] { F, 2, "GS_DESIGN.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_DESIGN.1=DT2;Colonial" }, "storiesTextBox=2", new[] { "storiesTextBox=1.5" },
                new[] { @"1004_05UAD\UAD\COMP_SALES_1\DESIGN_ATTACHMENT_TYPE.1=Detached", @"1004_05UAD\UAD\COMP_SALES_1\DESIGN_STORIES.1=1.5", @"1004_05UAD\COMP_SALES_1\GS_DESIGN.1=DT1.5;Colonial" } };
            // Choosing High-Rise turns MR5 into HR5; the story count 5 is carried over from the
            // parsed text.
            yield return new object[] { C, 3, "GS_DESIGN.1", -1, new[] { @"1073_05AUAD\SUBJECT\GS_DESIGN.1=MR5;Contemporary" }, "designStyleTextBox=Contemporary", new[] { "typeComboBox=High-Rise" },
                new[] { @"1073_05AUAD\UAD\SUBJECT\DESIGN_BUILDING_TYPE.1=High-Rise", @"1073_05AUAD\UAD\SUBJECT\DESIGN_STORIES.1=5", @"1073_05AUAD\SUBJECT\GS_DESIGN.1=HR5;Contemporary" } };
            // The text box opens on the number alone, without the unit; 9000 in the same unit
            // gives 9000 sf.
            yield return new object[] { F, 1, "SITE_AREA.1", -1, new[] { @"1004_05UAD\SUBJECT\SITE_AREA.1=8500 sf" }, "siteAreaTextBox=8500", new[] { "siteAreaTextBox=9000" },
                new[] { @"1004_05UAD\UAD\SUBJECT\SITE_SIZE.1=9000", @"1004_05UAD\UAD\SUBJECT\SITE_SIZE_UNIT.1=sf", @"1004_05UAD\SUBJECT\SITE_AREA.1=9000 sf" } };
            // Comparable 3 maps to COMP_SALES_4. The acres radio button is set before the area, in
            // the listed order, and the field becomes 1.25 ac with unit ac.
            yield return new object[] { F, 7, "GS_SITE.1", 3, new[] { @"1004_05UAD\COMP_SALES_4\GS_SITE.1=20000 sf" }, "siteAreaTextBox=20000", new[] { "acresRadioButton=true", "siteAreaTextBox=1.25" },
                new[] { @"1004_05UAD\UAD\COMP_SALES_4\SITE_SIZE.1=1.25", @"1004_05UAD\UAD\COMP_SALES_4\SITE_SIZE_UNIT.1=ac", @"1004_05UAD\COMP_SALES_4\GS_SITE.1=1.25 ac" } };
            // Only the amount changes: $3500;Closing costs becomes $4000;Closing costs, and the
            // description is kept.
            yield return new object[] { F, 1, "CSC_FINANCIAL_ASSIST_DESC.1", -1, new[] { @"1004_05UAD\SUBJECT\CSC_FINANCIAL_ASSIST_YES.1=X", @"1004_05UAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$3500;Closing costs" },
                "amountTextBox=3500", new[] { "amountTextBox=4000" },
                new[] { @"1004_05UAD\UAD\SUBJECT\FINANCIAL_ASSISTANCE_AMOUNT.1=4000", @"1004_05UAD\UAD\SUBJECT\FINANCIAL_ASSISTANCE_DESC.1=Closing costs", @"1004_05UAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$4000;Closing costs" } };
            // Checking No clears the Yes mark, sets No, and writes an amount of 0. The field
            // becomes just $0, dropping the description Points.
            yield return new object[] { C, 1, "CSC_FINANCIAL_ASSIST_DESC.1", -1, new[] { @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_YES.1=X", @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$1200;Points" },
                "descriptionTextBox=Points", new[] { "noCheckBox=true" },
                new[] { @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_YES.1=", @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_NO.1=X", @"1073_05AUAD\UAD\SUBJECT\FINANCIAL_ASSISTANCE_AMOUNT.1=0", @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$0" } };
        }

        // Entries each dialog refuses: the field, its seeded tags, the control set and the
        // control that is marked.
        public static IEnumerable<object[]> Refused()
        {
            // Zero stories is refused.
            yield return new object[] { F, 2, "GS_DESIGN.1", -1, new[] { @"1004_05UAD\SUBJECT\GS_DESIGN.1=DT2;Colonial" }, "storiesTextBox=0", "storiesTextBox" };
            // An empty design style is refused.
            yield return new object[] { C, 3, "GS_DESIGN.1", 0, new[] { @"1073_05AUAD\COMP_SALES_1\GS_DESIGN.1=HR12;Modern" }, "designStyleTextBox=", "designStyleTextBox" };
            // An empty site area is refused.
            yield return new object[] { F, 1, "SITE_AREA.1", -1, new[] { @"1004_05UAD\SUBJECT\SITE_AREA.1=8500 sf" }, "siteAreaTextBox=", "siteAreaTextBox" };
            // 50000 is refused on a comparable's grid site field on page 2.
            yield return new object[] { F, 2, "GS_SITE.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_SITE.1=8500 sf" }, "siteAreaTextBox=50000", "siteAreaTextBox" };
            // An empty assistance amount is refused.
            yield return new object[] { F, 1, "CSC_FINANCIAL_ASSIST_DESC.1", -1, new[] { @"1004_05UAD\SUBJECT\CSC_FINANCIAL_ASSIST_YES.1=X", @"1004_05UAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$3500;Closing costs" }, "amountTextBox=", "amountTextBox" };
            // Only the description $0 is seeded, and clearing Yes there is refused.
            yield return new object[] { C, 1, "CSC_FINANCIAL_ASSIST_DESC.1", -1, new[] { @"1073_05AUAD\SUBJECT\CSC_FINANCIAL_ASSIST_DESC.1=$0" }, "yesCheckBox=false", "yesCheckBox" };
        }

        /// <summary>
        /// A negative comparable selects the subject group; the index itself is passed on
        /// unchanged, so the subject goes in as -1.
        /// </summary>
        private static IFormFieldLocation Location(string form, int page, string tag, int comparable)
        {
            return new FormFieldLocation(form, page, tag, comparable < 0 ? TagGroupType.Subject : TagGroupType.ComparableSales, comparable);
        }

        /// <summary>
        /// Each call builds a new host with guidance shown and the window placed at the field.
        /// </summary>
        private static IDialogHost Host()
        {
            return new NORLETEC.UAD.Manager.DialogHost { Options = new NORLETEC.UAD.Manager.DialogOptions { GuidanceState = Visibility.Show, WindowPosition = Position.AtField } };
        }

        /// <summary>
        /// Key and Value split at the first '='; the pair "TAG=" gives an empty value.
        /// </summary>
        private static string Key(string pair) { return pair.Substring(0, pair.IndexOf('=')); }

        private static string Value(string pair) { return pair.Substring(pair.IndexOf('=') + 1); }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void OpensOnTheFieldAndOkWritesSubFieldsAndPdfView(string form, int page, string tag, int comparable, string[] seed, string opened, string[] sets, string[] expected)
        {
            using (var report = new UadReport(new[] { form }, seed))
            {
                var manager = report.Manager();
                Assert.True(manager.HasDialog(Location(form, page, tag, comparable)), manager.LastErrorText);

                // The first step reads the text box before any control is changed, so it captures
                // what the dialog opened with.
                string openedWith = null;
                var steps = new List<Action<Form>> { dialog => openedWith = Control(dialog, Key(opened)).Text };
                steps.AddRange(sets.Select(set => Set(Key(set), Value(set))));
                steps.Add(Press("okButton"));
                // The steps run in list order: the read, the settings as given in the row, then
                // OK.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true), steps.ToArray());

                Assert.True(ShowDialogResult.Success == result, result + " " + manager.LastErrorText);
                Assert.Equal(Value(opened), openedWith);
                // A tag that reads back null is compared as empty, which lets rows expect a
                // cleared tag written as "TAG=".
                Assert.Equal(expected.Select(Value), expected.Select(pair => report[Key(pair)] ?? string.Empty));
            }
        }

        [Theory]
        [MemberData(nameof(Refused))]
        public void RefusedEntryIsMarkedAndNotWritten(string form, int page, string tag, int comparable, string[] seed, string set, string marked)
        {
            using (var report = new UadReport(new[] { form }, seed))
            {
                var manager = report.Manager();
                // Set by the reflection step below; it stays null if that step never runs.
                string error = null;
                // OK leaves the dialog open on a refused entry; it is then closed with Cancel.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true),
                    Set(Key(set), Value(set)), Press("okButton"),
                    dialog => error = ((ErrorProvider)dialog.GetType().GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).GetError(Control(dialog, marked)),
                    Close(DialogResult.Cancel));

                // Cancelled is expected because the refused OK leaves the dialog open until the
                // Cancel step.
                Assert.True(ShowDialogResult.Cancelled == result, result + " " + manager.LastErrorText);
                Assert.False(string.IsNullOrEmpty(error));
                // Every seeded tag must read back exactly as seeded, since nothing is written when
                // the entry is refused.
                Assert.Equal(seed.Select(Value), seed.Select(pair => report[Key(pair)]));
            }
        }
    }
}
