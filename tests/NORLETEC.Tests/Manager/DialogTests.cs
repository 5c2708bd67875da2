/*
 * Opens each dialog through UadManager.ShowDialog on a field of a report seeded with one form's
 * tags, changes one or more controls, and checks what lands in the report. Rows from Dialogs feed
 * two theories. One presses OK and compares the UAD sub-field and the field's text. The other runs
 * the same edits once editable and once read-only, pressing Cancel or OK respectively, and expects
 * nothing written. A separate test reopens a stored date of sale and writes it back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using Xunit;
using static NORLETEC.Tests.Manager.DialogDriver;

namespace NORLETEC.Tests.Manager
{
    /// <summary>
    /// Each dialog, opened by the host's call (UadManager.ShowDialog) on a field of a report: the
    /// field's text is seeded, one control is changed, then OK, Cancel or a read-only dialog.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// F and C are the two form ids; every seeded and expected tag begins with the matching id.
        /// </summary>
        private const string F = "1004_05UAD", C = "1073_05AUAD";

        // form, page, tag, comparable as the host gives it (-1 subject, 0 the first comparable),
        // seeded tags, control and its new value, the tags expected after OK.
        public static IEnumerable<object[]> Dialogs()
        {
            // Comparable 0 maps to COMP_SALES_1; age 15 goes both to the UAD sub-field and to the
            // grid field.
            yield return Row(F, 2, "GS_AGE.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_AGE.1=12" },
                "actualAgeTextBox", "15", @"1004_05UAD\UAD\COMP_SALES_1\ACTUAL_AGE.1=15", @"1004_05UAD\COMP_SALES_1\GS_AGE.1=15");
            yield return Row(F, 1, "GDES_YEAR_BUILT.1", -1, new[] { @"1004_05UAD\SUBJECT\GDES_YEAR_BUILT.1=1998" },
                "yearBuiltTextBox", "2001", @"1004_05UAD\UAD\SUBJECT\YEAR_BUILT.1=2001", @"1004_05UAD\SUBJECT\GDES_YEAR_BUILT.1=2001");
            // Setting 3 full baths turns 2.1 into 3.1, keeping the part after the dot.
            yield return Row(F, 1, "ROOM_ABV_GRD_TOT_BATH.1", -1, new[] { @"1004_05UAD\SUBJECT\ROOM_ABV_GRD_TOT_BATH.1=2.1" },
                "fullBathTextBox", "3", @"1004_05UAD\UAD\SUBJECT\BATHS_FULL.1=3", @"1004_05UAD\SUBJECT\ROOM_ABV_GRD_TOT_BATH.1=3.1");
            // Only the first of the two basement lines changes: 1000sf500sfwo becomes
            // 1200sf500sfwo.
            yield return Row(F, 2, "GS_BASMNT_FIN_ROOMS.1", -1, new[] { @"1004_05UAD\SUBJECT\GS_BASMNT_FIN_ROOMS.1=1000sf500sfwo", @"1004_05UAD\SUBJECT\GS_BASMNT_FIN_ROOMS.2=1rr2br1.0ba0o" },
                "totalAreaTextBox", "1200", @"1004_05UAD\UAD\SUBJECT\BSMT_AREA.1=1200", @"1004_05UAD\SUBJECT\GS_BASMNT_FIN_ROOMS.1=1200sf500sfwo");
            // The ArmLth prefix is kept and only the comment after ';' is replaced.
            yield return Row(F, 1, "CSC_CONTRACT_REVIEWED_EXPL.1", -1, new[] { @"1004_05UAD\SUBJECT\ASSIGN_TYPE_PURCHASE.1=X", @"1004_05UAD\SUBJECT\CSC_CONTRACT_REVIEWED_EXPL.1=ArmLth;Reviewed." },
                "analysisResultTextBox", "No issues.", @"1004_05UAD\UAD\SUBJECT\CONTRACT_REVIEW_COMMENT.1=No issues.", @"1004_05UAD\SUBJECT\CSC_CONTRACT_REVIEWED_EXPL.1=ArmLth;No issues.");
            yield return Row(C, 1, "PROJ_COMMERCIAL_SPACE_CMNTS.1", -1, new[] { @"1073_05AUAD\UAD\SUBJECT\COMMERCIAL_SPACE_YES.1=X", @"1073_05AUAD\SUBJECT\PROJ_COMMERCIAL_SPACE_CMNTS.1=10;Shops" },
                "commercialSpacePcntTextBox", "15", @"1073_05AUAD\UAD\SUBJECT\COMMERCIAL_SPACE_PERCENT.1=15", @"1073_05AUAD\SUBJECT\PROJ_COMMERCIAL_SPACE_CMNTS.1=15;Shops");
            // The sale price is seeded as well, and the concession amount lands on the second
            // line, Conv;0 becoming Conv;500.
            yield return Row(F, 2, "GS_SALE_FIN_CONCSSN.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_SALE_PRICE.1=250000", @"1004_05UAD\COMP_SALES_1\GS_SALE_FIN_CONCSSN.1=ArmLth", @"1004_05UAD\COMP_SALES_1\GS_SALE_FIN_CONCSSN.2=Conv;0" },
                "concessionAmountTextBox", "500", @"1004_05UAD\UAD\COMP_SALES_1\CONCESSION_AMOUNT.1=500", @"1004_05UAD\COMP_SALES_1\GS_SALE_FIN_CONCSSN.2=Conv;500");
            // The stored status is Active, so the dates start empty and the test picks them.
            yield return Row(F, 2, "GS_DATE_TIME_O_SALE.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_DATE_TIME_O_SALE.1=Active;" },
                "listingStatusComboBox=SettledSale|listingDateDatePicker=03/2024|contractDateDatePicker=02/2024", null, @"1004_05UAD\UAD\COMP_SALES_1\LISTING_STATUS.1=SettledSale", @"1004_05UAD\COMP_SALES_1\GS_DATE_TIME_O_SALE.1=s03/24;c02/24");
            // 2ga1dw becomes 3ga1dw; only the first car count changes.
            yield return Row(F, 2, "GS_GARAGE_CARPORT.1", -1, new[] { @"1004_05UAD\SUBJECT\GS_GARAGE_CARPORT.1=2ga1dw" },
                "cars1TextBox", "3", @"1004_05UAD\UAD\SUBJECT\GARAGE_CARS_1.1=3", @"1004_05UAD\SUBJECT\GS_GARAGE_CARPORT.1=3ga1dw");
            yield return Row(C, 3, "GS_GARAGE_CARPORT.1", -1, new[] { @"1073_05AUAD\SUBJECT\GS_GARAGE_CARPORT.1=1g2o;Assigned" },
                "garageTextBox", "2", @"1073_05AUAD\UAD\SUBJECT\GARAGE_CARS_1.1=2", @"1073_05AUAD\SUBJECT\GS_GARAGE_CARPORT.1=2g2o;Assigned");
            // Only the last part, the overall comment, changes; the rating and the two update
            // entries stay as they were.
            yield return Row(F, 1, "IMPR_CONDITION.1", -1, new[] { @"1004_05UAD\UAD\SUBJECT\AREAS_UPDATED_YN.1=Y", @"1004_05UAD\SUBJECT\IMPR_CONDITION.1=C3;Kitchen-updated-one to five years ago;Bathrooms-remodeled-less than one year ago;Kept well" },
                "descriptionOfOverallImprovementsTextBox", "Sound", @"1004_05UAD\UAD\SUBJECT\CONDITION_COMMENT.1=Sound", @"1004_05UAD\SUBJECT\IMPR_CONDITION.1=C3;Kitchen-updated-one to five years ago;Bathrooms-remodeled-less than one year ago;Sound");
            // Picking Beneficial changes the leading N of N;Res; to B.
            yield return Row(F, 2, "GS_VIEW.1", -1, new[] { @"1004_05UAD\SUBJECT\GS_VIEW.1=N;Res;" },
                "overallViewRatingComboBox", "Beneficial", @"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1=Beneficial", @"1004_05UAD\SUBJECT\GS_VIEW.1=B;Res;");
        }

        private static object[] Row(string form, int page, string tag, int comparable, string[] seed, string control, string value, params string[] expected)
        {
            // With a value, the row holds the single edit control=value; with null, the control
            // argument already holds the full edit list.
            return new object[] { form, page, tag, comparable, seed, null == value ? control : control + "=" + value, expected };
        }

        /// <summary>
        /// The edits, "control=value" joined by '|', as steps; the first edit's value is the one
        /// that OK writes to the first expected tag.
        /// </summary>
        private static Action<Form>[] Edits(string edits)
        {
            // Each edit is split at its first '=', so an edit without one throws.
            return edits.Split('|').Select(edit => Set(edit.Substring(0, edit.IndexOf('=')), Value(edit))).ToArray();
        }

        private static IFormFieldLocation Location(string form, int page, string tag, int comparable)
        {
            // A negative comparable selects the subject group; the index is passed as given.
            return new FormFieldLocation(form, page, tag, comparable < 0 ? TagGroupType.Subject : TagGroupType.ComparableSales, comparable);
        }

        private static IDialogHost Host()
        {
            return new NORLETEC.UAD.Manager.DialogHost { Options = new NORLETEC.UAD.Manager.DialogOptions { GuidanceState = Visibility.Show, WindowPosition = Position.AtField } };
        }

        private static string Path(string pair) { return pair.Substring(0, pair.IndexOf('=')); }

        private static string Value(string pair) { return pair.Substring(pair.IndexOf('=') + 1); }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void OkWritesTheDialogsSubFieldsBack(string form, int page, string tag, int comparable, string[] seed, string edits, string[] expected)
        {
            using (var report = new UadReport(new[] { form }, seed))
            {
                var manager = report.Manager();
                Assert.True(manager.HasDialog(Location(form, page, tag, comparable)), manager.LastErrorText);
                // HasDialog answers per tag: a remarks field at the same location has no dialog.
                Assert.False(manager.HasDialog(Location(form, page, "GS_REMARKS.1", comparable)));

                // The edits run in the order listed, and OK comes after all of them.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true), Edits(edits).Concat(new[] { Press("okButton") }).ToArray());

                Assert.True(ShowDialogResult.Success == result, result + " " + manager.LastErrorText);
                // No null fallback here, so every expected tag must come back with a value after
                // OK.
                Assert.Equal(expected.Select(Value), expected.Select(pair => report[Path(pair)]));
            }
        }

        [Fact]
        public void DateOfSaleOpensOnStoredDatesAndWritesThemBack()
        {
            // The stored status and dates are already filled in, so pressing OK with no edits must
            // write the same text back.
            const string sale = @"1004_05UAD\COMP_SALES_1\GS_DATE_TIME_O_SALE.1=s03/24;c02/24";
            using (var report = new UadReport(new[] { F }, new[] { sale }))
            {
                var manager = report.Manager();
                var result = While(() => manager.ShowDialog(Location(F, 2, "GS_DATE_TIME_O_SALE.1", 0), Host(), true), Press("okButton"));

                Assert.True(ShowDialogResult.Success == result, result + " " + manager.LastErrorText);
                Assert.Equal(Value(sale), report[Path(sale)]);
            }
        }

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void CancelAndReadOnlyWriteNothing(string form, int page, string tag, int comparable, string[] seed, string edits, string[] expected)
        {
            // Each pass uses a fresh report, so the read-only pass cannot see anything left by the
            // editable one.
            foreach (bool editable in new[] { true, false })
            {
                using (var report = new UadReport(new[] { form }, seed))
                {
                    var manager = report.Manager();
                    // A read-only dialog's OK does nothing; the dialog is then closed with Cancel.
                    var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), editable),
                        Edits(edits).Concat(new[] { editable ? Press("cancelButton") : Press("okButton"), Close(DialogResult.Cancel) }).ToArray());

                    Assert.True(ShowDialogResult.Cancelled == result, result + " " + manager.LastErrorText);
                    Assert.Equal(seed.Select(Value), seed.Select(pair => report[Path(pair)]));
                    // The first expected tag must not hold the first edit's value afterwards; a
                    // tag that was never seeded passes by reading back anything else, including
                    // nothing.
                    Assert.NotEqual(Value(edits.Split('|')[0]), report[Path(expected[0])]);
                }
            }
        }
    }
}
