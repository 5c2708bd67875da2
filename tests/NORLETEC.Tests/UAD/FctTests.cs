/*
 * Exercises Fct, the licensed entry point, with and without a permissions provider. Whole-report
 * parses through a file and through a data source must both return the licence result, set
 * LastErrorText and leave the fields untouched. The single-field reparse,
 * ParsePdfViewForFormFieldLocation, is then run on a MemoryDataSource with no provider set. It
 * covers a comparable field, a subject field, a field the map lacks and a missing map file.
 */
using System.Collections.Generic;
using System.IO;
using NORLETEC.NORLETECPermissions.Interop;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using Xunit;

namespace NORLETEC.Tests.UAD
{
    /// <summary>
    /// The licensed COM entry: the whole-report parses need a provider that licenses them (the
    /// stand-in refuses); one field at a time needs none.
    /// </summary>
    [Collection("UAD")]
    public class FctTests
    {
        /// <summary>
        /// Without SetProvider the parse reports LicenseProviderNotSet; with the provider class set
        /// it reports NotLicensed.
        /// </summary>
        [Theory]
        [InlineData(false, ParsePdfViewResult.LicenseProviderNotSet)]
        [InlineData(true, ParsePdfViewResult.NotLicensed)]
        public void TheWholeReportParsesNeedALicence(bool withProvider, ParsePdfViewResult expected)
        {
            var fields = new Dictionary<string, string> { { @"1004_05UAD\SUBJECT\GS_VIEW.1", "N;Res;" } };
            string path = UadTestData.CreateReport(new[] { "1004_05UAD" }, fields);
            try
            {
                // The map is valid, so the failing result comes from the licence check alone.
                var fct = new Fct { MapFile = UadTestData.MapFile };
                if (withProvider)
                    fct.SetProvider(new ACIPermissionsProviderClass());
                Assert.Equal(expected, fct.ParsePdfView(path));
                Assert.NotEmpty(fct.LastErrorText);
                var dataSource = new MemoryDataSource("1004_05UAD");
                dataSource.Tags.Add(@"1004_05UAD\SUBJECT\GS_VIEW.1", "N;Res;");
                // The data-source parse returns the same code as the file parse.
                Assert.Equal(expected, fct.ParsePdfViewFromDataSource(dataSource));

                // Nothing is written.
                Assert.Equal(fields, UadTestData.ReadReport(path));
                Assert.Equal(fields, dataSource.Tags);
            }
            finally
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// The comparable number comes zero-based and -1 for the subject; a field the map doesn't
        /// hold is reported as an exception, and a missing map file as not specified.
        /// </summary>
        [Fact]
        public void ReparsesOneField()
        {
            var dataSource = new MemoryDataSource("1004_05UAD");
            // Both fields are set before either call, so the first call can be shown to touch only
            // its own field.
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_VIEW.1"] = "B;Mtn;";
            dataSource.Tags[@"1004_05UAD\COMP_SALES_2\GS_DATE_TIME_O_SALE.1"] = "s03/12;c02/12";
            var fct = new Fct { MapFile = UadTestData.MapFile, DataSource = dataSource };

            // Comparable 2 is passed as number 1 because the number is zero-based, and the result
            // lands under COMP_SALES_2.
            Assert.Equal(ParsePdfViewResult.Success, fct.ParsePdfViewForFormFieldLocation(new FormFieldLocation("1004_05UAD", 2, "GS_DATE_TIME_O_SALE.1", TagGroupType.ComparableSales, 1)));
            Assert.Equal("03/12", dataSource.Tags[@"1004_05UAD\UAD\COMP_SALES_2\SALE_DATE.1"]);
            // The comparable call left the subject view unparsed.
            Assert.False(dataSource.Tags.ContainsKey(@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1"));

            Assert.Equal(ParsePdfViewResult.Success, fct.ParsePdfViewForFormFieldLocation(new FormFieldLocation("1004_05UAD", 2, "GS_VIEW.1", TagGroupType.Subject, -1)));
            // B expands to Beneficial and Mtn to Mountain View.
            Assert.Equal("Beneficial", dataSource.Tags[@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1"]);
            Assert.Equal("Mountain View", dataSource.Tags[@"1004_05UAD\UAD\SUBJECT\VIEW_FACTOR1.1"]);
            Assert.Equal("X", dataSource.Tags[@"1004_05UAD\UAD\SUBJECT\GS_VIEW_PARSED_X.1"]);

            // A field the map lacks yields Exception rather than a map error.
            Assert.Equal(ParsePdfViewResult.Exception, fct.ParsePdfViewForFormFieldLocation(new FormFieldLocation("1004_05UAD", 2, "GS_NOT_MAPPED.1", TagGroupType.Subject, -1)));
            // A fresh Fct with no MapFile returns MapFileNotSpecified before it looks up any
            // field.
            Assert.Equal(ParsePdfViewResult.MapFileNotSpecified, new Fct { DataSource = dataSource }.ParsePdfViewForFormFieldLocation(new FormFieldLocation("1004_05UAD", 2, "GS_VIEW.1", TagGroupType.Subject, -1)));
        }
    }
}
