/*
 * Exercises UadManager's calls beyond the dialog rows. It covers mapping a form to its UAD twin
 * and the step-by-step helpers a host that draws its own dialog calls: set the model, resolve tag
 * paths, parse, read picklists, rebuild the field text and write wrap-up data. It also covers the
 * picklist popup inside a dialog, where a dialog lands on the primary screen, the licence gate of
 * the COM facade, and the address and licence wrappers against local servers. Dialog tests run
 * ShowDialog through DialogDriver.While, applying each step to the top visible form on a tick.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NORLETEC.NORLETECPermissions.Interop;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager;
using Xunit;
using static NORLETEC.Tests.Manager.DialogDriver;

namespace NORLETEC.Tests.Manager
{
    /// <summary>
    /// The manager's other host calls: form queries, the helper calls for hosts that draw their
    /// own dialogs, the picklist popup, dialog placement, and the COM wrappers.
    /// </summary>
    public class ManagerTests
    {
        /// <summary>
        /// A subject view field whose text parses to Beneficial, Water View and an Other factor
        /// described as Cove.
        /// </summary>
        private static readonly string[] View = { @"1004_05UAD\SUBJECT\GS_VIEW.1=B;Wtr;Cove" };

        [Fact]
        public void TellsAFormsUadTwin()
        {
            using (var report = new UadReport(new[] { "1004_05UAD" }, new string[0]))
            {
                var manager = report.Manager();
                // The plain form name maps to its UAD twin and a form with no twin reports false;
                // asking for the twin of a UAD form gives an empty string, not the name itself.
                Assert.True(manager.HasEquivalent("1004_05"));
                Assert.Equal("1004_05UAD", manager.GetEquivalent("1004_05"));
                Assert.False(manager.HasEquivalent("1073_05A"));
                Assert.Equal(string.Empty, manager.GetEquivalent("1004_05UAD"));
                // 1004P counts as UAD too, so the answer is not decided by a UAD suffix alone.
                Assert.Equal(new[] { true, true, false }, new[] { "1004_05UAD", "1004P", "1004_05" }.Select(manager.IsUad));
                // A manager with no map file or data source throws InvalidOperationException
                // instead of answering.
                Assert.Throws<InvalidOperationException>(() => new UadManager().HasEquivalent("1004_05"));
            }
        }

        [Fact]
        public void HelpsAHostThatDrawsItsOwnDialog()
        {
            using (var report = new UadReport(new[] { "1004_05UAD" }, View))
            {
                var manager = report.Manager();
                var location = new FormFieldLocation("1004_05UAD", 2, "GS_VIEW.1", TagGroupType.Subject, 0);
                // The path lookups and the parse below resolve against the field selected here, so
                // this call comes first.
                manager.SetTagDataModel(location);
                string ratingPath = manager.GetTagPathByPathName("view_rating_type", false);
                Assert.Equal(@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1", ratingPath);
                // Passing true for view_type_2 yields the VIEW_FACTOR2_OTHER path instead of
                // VIEW_FACTOR2.
                Assert.Equal(@"1004_05UAD\UAD\SUBJECT\VIEW_FACTOR2_OTHER.1", manager.GetTagPathByPathName("view_type_2", true));

                // Parsing B;Wtr;Cove writes four sub-fields: B gives Beneficial, Wtr gives Water
                // View, and Cove, which is not a listed factor, gives Other with Cove as its
                // description.
                manager.ProcessUnparsedTagDataModel();
                Assert.Equal(new[] { "Beneficial", "Water View", "Other", "Cove" },
                    new[] { "VIEW_RATING", "VIEW_FACTOR1", "VIEW_FACTOR2", "VIEW_FACTOR2_OTHER" }.Select(tag => report[@"1004_05UAD\UAD\SUBJECT\" + tag + ".1"]));
                // The rating list has no Other entry, so its option item is null; the factor list
                // does have one.
                Assert.Equal(new[] { "Neutral", "Beneficial", "Adverse" }, manager.GetPicklistItems(ratingPath).Select(item => item.Value));
                Assert.Null(manager.GetOptionPicklistItem(ratingPath));
                Assert.Equal("Other", manager.GetOptionPicklistItem(manager.GetTagPathByPathName("view_type_1", false)).Value);

                // Writing Adverse to the rating sub-field alone is enough for GetPdfView to
                // rebuild A;Wtr;Cove, and the field itself is not touched until wrap-up.
                report.DataSource.WriteTagData(ratingPath, "Adverse");
                Assert.Equal("A;Wtr;Cove", manager.GetPdfView(location));
                // WriteWrapupData copies the rebuilt text into the field and marks
                // GS_VIEW_PARSED_X with X.
                manager.WriteWrapupData();
                Assert.Equal("A;Wtr;Cove", report[@"1004_05UAD\SUBJECT\GS_VIEW.1"]);
                Assert.Equal("X", report[@"1004_05UAD\UAD\SUBJECT\GS_VIEW_PARSED_X.1"]);
                // The full path adds a \DATA\ prefix and is compared ignoring case.
                Assert.Equal(@"\DATA\1004_05UAD\SUBJECT\GS_VIEW.1", manager.BuildFullTagDataPath(location), StringComparer.OrdinalIgnoreCase);
                Assert.Equal(string.Empty, manager.LastErrorText);
            }
        }

        /// <summary>
        /// A data source whose field has a picklist, as a host's report may; the popup's pick is
        /// put in the description, a cancelled popup changes nothing.
        /// </summary>
        [Theory]
        [InlineData(DialogResult.OK, "Retail shops")]
        [InlineData(DialogResult.Cancel, "Shops")]
        public void ThePicklistPopupInsertsOnlyWhatIsPicked(DialogResult pick, string description)
        {
            // The yes box is seeded so the commercial space part of the dialog applies, and the
            // comments text 10;Shops supplies the description Shops that a cancelled popup leaves
            // in place.
            using (var report = new UadReport(new[] { "1073_05AUAD" }, new[] { @"1073_05AUAD\UAD\SUBJECT\COMMERCIAL_SPACE_YES.1=X", @"1073_05AUAD\SUBJECT\PROJ_COMMERCIAL_SPACE_CMNTS.1=10;Shops" }))
            {
                // PicklistDataSource gives every field a picklist, and the items A - Retail and B
                // - Office are described as their label plus " shops".
                var manager = new UadManager { MapFile = UadReport.MapFile, DataSource = new PicklistDataSource(report.DataSource) };
                string shown = null;
                // On successive ticks: press the picklist button, pick item 0 and close the popup
                // with the row's result, read the description box, then cancel the dialog. On OK
                // the first item gives Retail shops.
                var result = While(() => manager.ShowDialog(new FormFieldLocation("1073_05AUAD", 1, "PROJ_COMMERCIAL_SPACE_CMNTS.1", TagGroupType.Subject, -1), Host(Position.AtField), true),
                    Press("picklistButton"),
                    popup => { ((ListBox)Control(popup, "listBoxPicklistItems")).SelectedIndex = 0; popup.DialogResult = pick; },
                    dialog => shown = Control(dialog, "commercialSpaceDescriptionTextBox").Text,
                    Press("cancelButton"));

                // The dialog is always cancelled, so the pick shows only in the text box read
                // before the cancel.
                Assert.Equal(ShowDialogResult.Cancelled, result);
                Assert.Equal(description, shown);
            }
        }

        /// <summary>
        /// At the field, a dialog that would leave the screen is pushed back onto it; centred on the
        /// screen it sits in the middle.
        /// </summary>
        [Theory]
        [InlineData(Position.AtField, -500, 5000)]
        [InlineData(Position.AtField, 5000, -300)]
        [InlineData(Position.ScreenCentered, 0, 0)]
        public void PlacesTheDialogOnTheScreen(Position position, int x, int y)
        {
            using (var report = new UadReport(new[] { "1004_05UAD" }, View))
            {
                var host = Host(position);
                // These are the anchor coordinates the host passes; values far off the screen test
                // that the dialog is pushed back onto it.
                host.AnchorX = x;
                host.AnchorY = y;
                // The bounds are captured on the first tick, and the dialog is cancelled on that
                // same tick.
                System.Drawing.Rectangle bounds = System.Drawing.Rectangle.Empty, screen = Screen.PrimaryScreen.Bounds;
                While(() => report.Manager().ShowDialog(new FormFieldLocation("1004_05UAD", 2, "GS_VIEW.1", TagGroupType.Subject, -1), host, true),
                    dialog => { bounds = dialog.Bounds; dialog.DialogResult = DialogResult.Cancel; });

                // In every case the whole dialog must lie inside the primary screen.
                Assert.True(screen.Contains(bounds), bounds + " is not on " + screen);
                if (Position.ScreenCentered == position)
                {
                    // Centred vertically: with a 1080-high screen at Y 0 and a 400-high dialog, Y
                    // is (1080 - 400) / 2 = 340.
                    Assert.Equal(screen.Y + (screen.Height - bounds.Height) / 2, bounds.Y);
                }
                else
                {
                    // A negative anchor pins the dialog to the screen's left or top edge, and a
                    // very large one pins its right or bottom edge.
                    Assert.True(x < 0 ? bounds.X == screen.X : bounds.Right == screen.Right, bounds.ToString());
                    Assert.True(y < 0 ? bounds.Y == screen.Y : bounds.Bottom == screen.Bottom, bounds.ToString());
                }
            }
        }

        [Fact]
        public void TheLicensedParseAnswersNotLicensedWithTheRefusingProvider()
        {
            using (var report = new UadReport(new[] { "1004_05UAD" }, View))
            {
                // The COM facade takes the map and data source like the manager, but answers
                // LicenseProviderNotSet until a provider is set.
                var fct = new NorletecUadFct { MapFile = UadReport.MapFile, DataSource = report.DataSource };
                Assert.Equal(ParsePdfViewResult.LicenseProviderNotSet, fct.IsLicensed());
                // With this provider, both IsLicensed and the whole-report ParsePdfView answer
                // NotLicensed.
                fct.SetProvider(new ACIPermissionsProviderClass());
                Assert.Equal(ParsePdfViewResult.NotLicensed, fct.IsLicensed());
                Assert.Equal(ParsePdfViewResult.NotLicensed, fct.ParsePdfView(report.FileName));
                // The rating sub-field reads back as empty, so the refused parse wrote nothing.
                Assert.Equal(string.Empty, report[@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1"]);
                // One field's reparse (what the dialogs do) is not a licensed whole-report parse.
                Assert.Equal(ParsePdfViewResult.Success, fct.ParsePdfViewForFormFieldLocation(new FormFieldLocation("1004_05UAD", 2, "GS_VIEW.1", TagGroupType.Subject, -1)));
                // The single-field reparse succeeds without the licence and writes Beneficial from
                // B;Wtr;Cove.
                Assert.Equal("Beneficial", report[@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1"]);
            }
        }

        /// <summary>
        /// The wrappers use the host's configured addresses (appSettings mdUrl, the ASCQuerySvcSoap
        /// endpoint), here pointed at the stand-in servers on free local ports.
        /// </summary>
        [Fact]
        public void TheAddressAndLicenceWrappersAskTheServers()
        {
            // One free local port per server; both servers run for the whole test and are disposed
            // at its end.
            int mdPort = TestAppSettings.FreePort(), ascPort = TestAppSettings.FreePort();
            using (var md = new MelissaDataServer.Server(mdPort))
            using (var asc = new NORLETEC.Stubs.AscServer.RegistryServer(ascPort, NORLETEC.Stubs.AscServer.RegistryServer.DefaultDataFile))
            {
                md.Start();
                asc.Start();
                // The settings are written after both servers have started, so the wrappers read
                // the addresses of servers that are already listening.
                TestAppSettings.Set("mdUrl", "http://127.0.0.1:" + mdPort + "/");
                TestAppSettings.SetEndpoint("ASCQuerySvcSoap", asc.Address);

                // The plain check returns exactly one validated result, with the street name given
                // as MAIN.
                var checkedAddress = new NorletecAddressCheck().DoAddressCheck("123 north Main street", "", "", "Springfield", "IL", "62701", "", "").Single();
                Assert.True(checkedAddress.Validated, checkedAddress.ValidationMessage);
                Assert.Equal("MAIN", checkedAddress.StreetName);
                // DoAddressCheck6 returns an ArrayList whose elements are cast to IAddressData,
                // and Single also asserts that there is exactly one match.
                var looked = ((System.Collections.ArrayList)new NorletecAddressLookup2().DoAddressCheck6("123 Main St, Springfield, IL 62701")).Cast<IAddressData>().Single();
                Assert.Equal("SPRINGFIELD", looked.City);

                IAppraiserLicenseData licence = new NorletecAscAppraiserLicenseValidator().GetAppraiserLicenseData("RD4417", "FL", "Maria L. Ortega");
                Assert.True(licence.Validated, licence.ValidationMessage);
                // The enhanced call takes a licence text with a type prefix and reports the type
                // Certified General.
                var enhanced = (IAppraiserLicenseData)new NorletecComAscAppraiserLicenseValidator().GetEnhancedAppraiserLicenseData("St. Cert. Gen. RZ2208", "FL", "Thomas B. Hale Jr.");
                Assert.Equal("Certified General", enhanced.LicenseType);
                // An unknown licence number comes back not validated rather than throwing.
                Assert.False(new NorletecEnhancedAscAppraiserLicenseValidator().GetAppraiserLicenseData("RD9999", "FL", "Maria Ortega").Validated);
            }
        }

        private static IDialogHost Host(Position position)
        {
            // Guidance is hidden, and the dialog is placed wherever each test asks.
            return new DialogHost { Options = new DialogOptions { GuidanceState = Visibility.Hide, WindowPosition = position } };
        }

        /// <summary>
        /// Answers picklist queries for every field; the rest goes to the report.
        /// </summary>
        private sealed class PicklistDataSource : IReportDataSource
        {
            /// <summary>
            /// Every call except the three picklist queries is forwarded to this report.
            /// </summary>
            private readonly IReportDataSource _report;

            public PicklistDataSource(IReportDataSource report) { _report = report; }

            /// <summary>
            /// Answering true for any path gives every field a picklist.
            /// </summary>
            public bool HasPicklist(string bsTagPath) { return true; }
            /// <summary>
            /// The two items are separated by '~'.
            /// </summary>
            public string GetPicklistItems(string tagPath) { return "A - Retail~B - Office"; }
            public string GetPicklistItemDescription(string tagPath, string itemLabel) { return itemLabel + " shops"; }

            public void Open(string dataSourceName) { _report.Open(dataSourceName); }
            public void Close() { _report.Close(); }
            public bool HasFormInPak(string formName) { return _report.HasFormInPak(formName); }
            public string ReadTagData(string tagPath) { return _report.ReadTagData(tagPath); }
            public void WriteTagData(string tagPath, string tagData) { _report.WriteTagData(tagPath, tagData); }
            public bool RemoveDataStorage(string storagePath) { return _report.RemoveDataStorage(storagePath); }
            public bool HasDataStorage(string storagePath) { return _report.HasDataStorage(storagePath); }
            /// <summary>
            /// Dispose does nothing, so the wrapped report stays open; the UadReport that owns it
            /// disposes it.
            /// </summary>
            public void Dispose() { }
        }
    }
}
