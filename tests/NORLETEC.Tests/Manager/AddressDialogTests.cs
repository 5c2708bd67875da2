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
    /// The address dialogs (AddressForm, AddressOptionalForm), opened by the host's call on a field
    /// of an address: the address's fields are seeded, controls are set, then OK.
    /// </summary>
    public class AddressDialogTests
    {
        private const string F = "1004_05UAD", C = "1073_05AUAD";

        // form, page, tag, comparable as the host gives it (-1 subject, 0 the first comparable),
        // seeded tags, "control=value" settings, the tags expected after OK.
        public static IEnumerable<object[]> Accepted()
        {
            // Page 1 (one field per part): the other parts are read from their own fields.
            yield return Row(F, 1, "CITY.1", -1, new[] { @"1004_05UAD\SUBJECT\SUBJ_PROPERTY_ADDRESS.1=12 Oak St", @"1004_05UAD\SUBJECT\CITY.1=Springfield", @"1004_05UAD\SUBJECT\STATE.1=IL", @"1004_05UAD\SUBJECT\ZIP_CODE.1=62701" },
                new[] { "cityTextBox=Chatham" },
                @"1004_05UAD\UAD\SUBJECT\PROPERTY_ADDRESS_CITY.1=Chatham", @"1004_05UAD\SUBJECT\CITY.1=Chatham",
                @"1004_05UAD\UAD\SUBJECT\PROPERTY_ADDRESS_STREET.1=12 Oak St", @"1004_05UAD\SUBJECT\STATE.1=IL", @"1004_05UAD\UAD\SUBJECT\PROPERTY_ADDRESS_ZIP.1=62701");
            // A comparable's two grid lines, opened on the street line: the second line is rewritten.
            yield return Row(F, 2, "GS_ADDRESS.1", 0, new[] { @"1004_05UAD\COMP_SALES_1\GS_ADDRESS.1=7 Elm Ave", @"1004_05UAD\COMP_SALES_1\GS_ADDRESS.2=Springfield, IL 62704" },
                new[] { "zipCodeTextBox=62704-1234" },
                @"1004_05UAD\UAD\COMP_SALES_1\GS_ADDRESS_ZIP.1=62704-1234", @"1004_05UAD\COMP_SALES_1\GS_ADDRESS.2=Springfield, IL 62704-1234",
                @"1004_05UAD\UAD\COMP_SALES_1\GS_ADDRESS_STREET.1=7 Elm Ave", @"1004_05UAD\COMP_SALES_1\GS_ADDRESS.1=7 Elm Ave");
            // The 1073 grid: one full line and the unit number.
            yield return Row(C, 3, "GS_UNIT_NUMBER.1", -1, new[] { @"1073_05AUAD\SUBJECT\GS_ADDRESS.1=5 Lake Dr, Madison, WI 53703", @"1073_05AUAD\SUBJECT\GS_UNIT_NUMBER.1=4B" },
                new[] { "unitNumberTextBox=5C" },
                @"1073_05AUAD\UAD\SUBJECT\GS_ADDRESS_UNIT.1=5C", @"1073_05AUAD\SUBJECT\GS_UNIT_NUMBER.1=5C",
                @"1073_05AUAD\UAD\SUBJECT\GS_ADDRESS_STATE.1=WI", @"1073_05AUAD\SUBJECT\GS_ADDRESS.1=5 Lake Dr, Madison, WI 53703");
            // The appraiser's address on page 6, the state picked from the list.
            yield return Row(F, 6, "APPR_CSZ.1", -1, new[] { @"1004_05UAD\SUBJECT\APPR_ADDRESS.1=1 Main St", @"1004_05UAD\SUBJECT\APPR_CSZ.1=Peoria, IL 61602" },
                new[] { "stateComboBox=IA" },
                @"1004_05UAD\UAD\SUBJECT\APPR_ADDRESS_STATE.1=IA", @"1004_05UAD\SUBJECT\APPR_CSZ.1=Peoria, IA 61602", @"1004_05UAD\SUBJECT\APPR_ADDRESS.1=1 Main St");
            // The lender/client address on one line (AddressOptionalForm).
            yield return Row(C, 1, "LENDER_CLIENT_ACSZ.1", -1, new[] { @"1073_05AUAD\SUBJECT\LENDER_CLIENT_ACSZ.1=100 Bank Plz, Chicago, IL 60601" },
                new[] { "streetAddressTextBox=200 Bank Plz" },
                @"1073_05AUAD\UAD\SUBJECT\LENDER_CLIENT_ADDRESS_STREET.1=200 Bank Plz", @"1073_05AUAD\SUBJECT\LENDER_CLIENT_ACSZ.1=200 Bank Plz, Chicago, IL 60601");
            // A lender/client address left out entirely is accepted, and its fields are emptied.
            yield return Row(F, 6, "LENDER_CLIENT_CSZ.1", -1, new[] { @"1004_05UAD\SUBJECT\LENDER_CLIENT_ADDRESS.1=9 Pine Rd", @"1004_05UAD\SUBJECT\LENDER_CLIENT_CSZ.1=Dayton, OH 45402" },
                new[] { "streetAddressTextBox=", "cityTextBox=", "stateComboBox=", "zipCodeTextBox=" },
                @"1004_05UAD\UAD\SUBJECT\LENDER_CLIENT_ADDRESS_CITY.1=", @"1004_05UAD\SUBJECT\LENDER_CLIENT_ADDRESS.1=", @"1004_05UAD\SUBJECT\LENDER_CLIENT_CSZ.1=");
        }

        // As above, then the control whose entry is refused and the sub-field it leaves as parsed.
        public static IEnumerable<object[]> Refused()
        {
            yield return Row(F, 2, "GS_ADDRESS.2", -1, new[] { @"1004_05UAD\SUBJECT\GS_ADDRESS.1=7 Elm Ave", @"1004_05UAD\SUBJECT\GS_ADDRESS.2=Springfield, IL 62704" },
                new[] { "streetAddressTextBox=" }, "streetAddressTextBox", @"1004_05UAD\UAD\SUBJECT\GS_ADDRESS_STREET.1=7 Elm Ave");
            yield return Row(C, 1, "ZIP_CODE.1", -1, new[] { @"1073_05AUAD\SUBJECT\SUBJ_PROPERTY_ADDRESS.1=5 Lake Dr", @"1073_05AUAD\SUBJECT\CITY.1=Madison", @"1073_05AUAD\SUBJECT\STATE.1=WI", @"1073_05AUAD\SUBJECT\ZIP_CODE.1=53703" },
                new[] { "zipCodeTextBox=5370" }, "zipCodeTextBox", @"1073_05AUAD\UAD\SUBJECT\PROPERTY_ADDRESS_ZIP.1=53703");
            // A lender/client address that is given must be whole.
            yield return Row(F, 1, "LENDER_CLIENT_ACSZ.1", -1, new[] { @"1004_05UAD\SUBJECT\LENDER_CLIENT_ACSZ.1=100 Bank Plz, Chicago, IL 60601" },
                new[] { "cityTextBox=" }, "cityTextBox", @"1004_05UAD\UAD\SUBJECT\LENDER_CLIENT_ADDRESS_CITY.1=Chicago");
        }

        private static object[] Row(string form, int page, string tag, int comparable, string[] seed, string[] settings, params string[] expected)
        {
            return new object[] { form, page, tag, comparable, seed, settings, expected };
        }

        private static IFormFieldLocation Location(string form, int page, string tag, int comparable)
        {
            return new FormFieldLocation(form, page, tag, comparable < 0 ? TagGroupType.Subject : TagGroupType.ComparableSales, comparable);
        }

        private static IDialogHost Host()
        {
            return new NORLETEC.UAD.Manager.DialogHost { Options = new NORLETEC.UAD.Manager.DialogOptions { GuidanceState = Visibility.Show, WindowPosition = Position.AtField } };
        }

        private static string Path(string pair) { return pair.Substring(0, pair.IndexOf('=')); }

        private static string Value(string pair) { return pair.Substring(pair.IndexOf('=') + 1); }

        private static Action<Form>[] Steps(string[] settings, params Action<Form>[] then)
        {
            return settings.Select(setting => Set(Path(setting), Value(setting))).Concat(then).ToArray();
        }

        [Theory]
        [MemberData(nameof(Accepted))]
        public void OkWritesTheAddressPartsAndItsFields(string form, int page, string tag, int comparable, string[] seed, string[] settings, string[] expected)
        {
            using (var report = new UadReport(new[] { form }, seed))
            {
                var manager = report.Manager();
                Assert.True(manager.HasDialog(Location(form, page, tag, comparable)), manager.LastErrorText);

                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true), Steps(settings, Press("okButton")));

                Assert.True(ShowDialogResult.Success == result, result + " " + manager.LastErrorText);
                Assert.Equal(expected.Select(Value), expected.Select(pair => report[Path(pair)] ?? string.Empty));
            }
        }

        [Theory]
        [MemberData(nameof(Refused))]
        public void ARefusedEntryIsReportedAndNotWritten(string form, int page, string tag, int comparable, string[] seed, string[] settings, string[] refused)
        {
            using (var report = new UadReport(new[] { form }, seed))
            {
                var manager = report.Manager();
                string error = null;
                Action<Form> readError = dialog => error = ((ErrorProvider)dialog.GetType().GetField("errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).GetError(Control(dialog, refused[0]));

                // OK leaves the dialog open on the refused entry; it is then closed with Cancel.
                var result = While(() => manager.ShowDialog(Location(form, page, tag, comparable), Host(), true), Steps(settings, Press("okButton"), readError, Close(DialogResult.Cancel)));

                Assert.True(ShowDialogResult.Cancelled == result, result + " " + manager.LastErrorText);
                Assert.False(string.IsNullOrEmpty(error));
                Assert.Equal(seed.Select(Value), seed.Select(pair => report[Path(pair)]));
                Assert.Equal(Value(refused[1]), report[Path(refused[1])]);
            }
        }
    }
}
