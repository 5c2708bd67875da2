/*
 * Runs FctParser over whole reports with the map from UadTestData, and checks the UAD fields it
 * writes under each form's UAD storage. Each report is parsed twice, once through a report file
 * and once through an in-memory data source. A second theory breaks the map in several ways and
 * checks the result code and LastErrorText. A third test loads FctMap directly and checks which
 * forms, pages and picklists it holds. All three share the UAD collection, whose fixture saves the
 * form files the parser looks up.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.API;
using NORLETEC.UAD.Implementation;
using Xunit;

namespace NORLETEC.Tests.UAD
{
    /// <summary>
    /// Whole-report parses with the shipped map, through a report file and through a data source.
    /// </summary>
    [Collection("UAD")]
    public class FctParserTests
    {
        /// <summary>
        /// Source field text, keyed by path relative to DATA. The values give a view to expand,
        /// dates that parse and one that does not, a price that lets comparable 1's sale type
        /// parse, and a data source with days on market. Comparable 4 sits on page 3 of 1004_05UAD,
        /// and comparable 5 is on 1073_05AUAD.
        /// </summary>
        private static readonly Dictionary<string, string> Fields = new Dictionary<string, string>
        {
            { @"1004_05UAD\SUBJECT\GS_VIEW.1", "N;Wtr;Cove" },
            { @"1004_05UAD\COMP_SALES_1\GS_DATE_TIME_O_SALE.1", "s12/11;c11/11" },
            { @"1004_05UAD\COMP_SALES_2\GS_DATE_TIME_O_SALE.1", "sold last year" },
            { @"1004_05UAD\COMP_SALES_4\GS_DATE_TIME_O_SALE.1", "s01/12;cUnk" },
            { @"1004_05UAD\COMP_SALES_1\GS_SALE_PRICE.1", "250,000" },
            { @"1004_05UAD\COMP_SALES_1\GS_SALE_FIN_CONCSSN.1", "ArmLth" },
            { @"1004_05UAD\COMP_SALES_2\GS_SALE_FIN_CONCSSN.1", "REO" },
            { @"1004_05UAD\COMP_SALES_3\GS_DATA_SOURCE.1", "MLS #12;DOM 30" },
            { @"1073_05AUAD\COMP_SALES_5\GS_DATE_TIME_O_SALE.1", "s02/12;c01/12" },
        };

        /// <summary>
        /// Both runs must give the same tags. The file run writes a temp report and reads its DATA
        /// tags back after the parse; the other run reads and writes the MemoryDataSource directly.
        /// </summary>
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void ParsesTheUadFieldsOfAReport(bool fromFile)
        {
            var parser = new FctParser { MapFile = UadTestData.MapFile };
            // NOTMAPPED is in the pack but not in the map, so the parse must pass over it and
            // still return Success.
            var forms = new[] { "1004_05UAD", "1073_05AUAD", "NOTMAPPED" };
            Dictionary<string, string> tags;
            if (fromFile)
            {
                string path = UadTestData.CreateReport(forms, Fields);
                try
                {
                    Assert.Equal(ParsePdfViewResult.Success, parser.ParsePdfView(path));
                    tags = UadTestData.ReadReport(path);
                }
                finally
                {
                    // The temp report is deleted even when an assertion fails.
                    File.Delete(path);
                }
            }
            else
            {
                var dataSource = new MemoryDataSource(forms);
                foreach (var field in Fields)
                    dataSource.Tags.Add(field.Key, field.Value);
                Assert.Equal(ParsePdfViewResult.Success, parser.ParsePdfView(dataSource));
                tags = dataSource.Tags;
            }

            // The parse stamps each parsed form with the UAD identifier under its OPTIONS storage.
            Assert.Equal("UAD Version 9/2011", tags[@"1004_05UAD\OPTIONS\UAD_IDENTIFIER.1"]);
            // The subject's view: picklists expand the abbreviations; a factor not in the list is
            // kept in its other field.
            Assert.Equal("N;Wtr;Cove", tags[@"1004_05UAD\UAD\SUBJECT\GS_VIEW_RAW.1"]);
            // N expands to Neutral and Wtr to Water View through the ViewRating and ViewFactor
            // picklists.
            Assert.Equal("Neutral", tags[@"1004_05UAD\UAD\SUBJECT\VIEW_RATING.1"]);
            Assert.Equal("Water View", tags[@"1004_05UAD\UAD\SUBJECT\VIEW_FACTOR1.1"]);
            Assert.Equal("Other", tags[@"1004_05UAD\UAD\SUBJECT\VIEW_FACTOR2.1"]);
            Assert.Equal("Cove", tags[@"1004_05UAD\UAD\SUBJECT\VIEW_FACTOR2_OTHER.1"]);
            // The _PARSED_X field next to the UAD fields is set to X when the source field parsed.
            Assert.Equal("X", tags[@"1004_05UAD\UAD\SUBJECT\GS_VIEW_PARSED_X.1"]);
            // Comparable 1 parses; comparable 2's text does not; comparable 4 (page 3) is parsed
            // by the map's page 7.
            Assert.Equal("12/11", tags[@"1004_05UAD\UAD\COMP_SALES_1\SALE_DATE.1"]);
            Assert.Equal("c11/11", tags[@"1004_05UAD\UAD\COMP_SALES_1\CONTRACT_DATE.1"]);
            Assert.Equal("X", tags[@"1004_05UAD\UAD\COMP_SALES_1\GS_DATE_TIME_O_SALE_PARSED_X.1"]);
            // Comparable 2's text does not match the date pattern, so its parsed flag is written
            // empty and no non-empty sale date appears.
            Assert.Equal(string.Empty, tags[@"1004_05UAD\UAD\COMP_SALES_2\GS_DATE_TIME_O_SALE_PARSED_X.1"]);
            Assert.False(tags.ContainsKey(@"1004_05UAD\UAD\COMP_SALES_2\SALE_DATE.1") && tags[@"1004_05UAD\UAD\COMP_SALES_2\SALE_DATE.1"].Length > 0);
            // cUnk gives Unk as the contract date, so the contract part need not be a date.
            Assert.Equal("Unk", tags[@"1004_05UAD\UAD\COMP_SALES_4\CONTRACT_DATE.1"]);
            // The second form in the pack is parsed as well, into its own UAD storage.
            Assert.Equal("02/12", tags[@"1073_05AUAD\UAD\COMP_SALES_5\SALE_DATE.1"]);
            // The sale type: the replacable sets the arms-length flag; comparable 2 has no price,
            // so its valid rule keeps it from being parsed.
            Assert.Equal("Arms Length Sale", tags[@"1004_05UAD\UAD\COMP_SALES_1\SALE_TYPE.1"]);
            Assert.Equal("X", tags[@"1004_05UAD\UAD\COMP_SALES_1\ARMS_LENGTH.1"]);
            // Comparable 2 has no GS_SALE_PRICE, so no SALE_TYPE key is written at all, unlike its
            // date field, whose flag is written empty.
            Assert.False(tags.ContainsKey(@"1004_05UAD\UAD\COMP_SALES_2\SALE_TYPE.1"));
            // The data source: its source(s) and days on market.
            Assert.Equal("MLS #12", tags[@"1004_05UAD\UAD\COMP_SALES_3\DATA_SOURCE.1"]);
            // MLS #12;DOM 30 splits at the semicolon, and the DOM prefix is dropped from the days
            // on market.
            Assert.Equal("30", tags[@"1004_05UAD\UAD\COMP_SALES_3\DAYS_ON_MARKET.1"]);
            Assert.Equal("X", tags[@"1004_05UAD\UAD\COMP_SALES_3\GS_DATA_SOURCE_PARSED_X.1"]);
        }

        /// <summary>
        /// The shipped map, and maps missing a required element: picklists, a tag's raw path, a
        /// parse's value; then one that is no XML and one that is not there.
        /// </summary>
        [Theory]
        [InlineData(null, ParsePdfViewResult.Success)]
        [InlineData("picklists", ParsePdfViewResult.InvalidMapFile)]
        [InlineData("raw_path", ParsePdfViewResult.InvalidMapFile)]
        [InlineData("value", ParsePdfViewResult.InvalidMapFile)]
        [InlineData("<no xml", ParsePdfViewResult.InvalidMapFile)]
        [InlineData("", ParsePdfViewResult.MapFileNotFound)]
        public void ValidatesTheMap(string removed, ParsePdfViewResult expected)
        {
            // GetTempFileName creates an empty file. Each case overwrites it, except the
            // missing-map case, which deletes it.
            string mapFile = Path.GetTempFileName();
            try
            {
                // Both null and the empty string start from a copy of the shipped map; the empty
                // case then deletes it below.
                if (removed == null || removed.Length == 0)
                {
                    File.Copy(UadTestData.MapFile, mapFile, true);
                }
                else if (removed.StartsWith("<"))
                {
                    // A value starting with < becomes the whole file text, so the map is not
                    // well-formed XML.
                    File.WriteAllText(mapFile, removed);
                }
                else
                {
                    var map = XDocument.Load(UadTestData.MapFile);
                    // Only the first element with that name is removed, and that alone makes the
                    // map invalid.
                    map.Descendants(removed).First().Remove();
                    map.Save(mapFile);
                }
                // The path must name no file here to get MapFileNotFound rather than
                // InvalidMapFile.
                if (removed == string.Empty)
                    File.Delete(mapFile);

                var parser = new FctParser { MapFile = mapFile };
                Assert.Equal(expected, parser.ParsePdfView(new MemoryDataSource("1004_05UAD")));
                // LastErrorText is empty exactly when the parse succeeded.
                Assert.Equal(expected == ParsePdfViewResult.Success, parser.LastErrorText.Length == 0);
            }
            finally
            {
                // File.Delete does not throw for a file that is already gone, so this cleanup also
                // holds for the deleted-map case.
                File.Delete(mapFile);
            }
        }

        /// <summary>The map holds the forms of the report's pack only, page by page.</summary>
        [Fact]
        public void LoadsTheMappedFormsOfThePack()
        {
            // The pack holds 1073_05AUAD and NOTMAPPED. Only forms both in the map and in the pack
            // are loaded, so 1004_05UAD is absent even though the map holds it.
            var map = new FctMap(UadTestData.MapFile, new MemoryDataSource("1073_05AUAD", "NOTMAPPED"));
            Assert.Equal(new[] { "1073_05AUAD" }, map.Forms.Keys);
            // The keys are compared as a sequence, so page 7 must come before page 6, in the order
            // the map yields them.
            Assert.Equal(new[] { 1, 2, 3, 7, 6 }, map.Forms["1073_05AUAD"].Keys);
            Assert.True(map.HasFormPageField("1073_05AUAD", 7, "GS_DATE_TIME_O_SALE.1"));
            // 1004_05UAD was not loaded from this pack, so its field is reported absent.
            Assert.False(map.HasFormPageField("1004_05UAD", 2, "GS_VIEW.1"));
            // The picklist names are compared in order, so both the names and their order must
            // match the map.
            Assert.Equal(new[] { "ViewRating", "ViewFactor", "SaleType", "FinancingType", "ListingStatus", "BasementExit", "GarageType", "ParkingType", "ConditionRating", "LevelOfWork", "Timeframe", "LocationRating", "LocationFactor", "QualityRating", "State", "AttachmentType", "BuildingType" }, map.Picklists.Keys);
        }
    }
}
