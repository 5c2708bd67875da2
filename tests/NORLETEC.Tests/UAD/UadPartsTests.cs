/*
 * Unit-tests the pieces of the UAD parse one at a time: TagItem paths and FormFieldLocation,
 * picklist lookups, valid rules, pdf-view rendering, replacables, page remapping, add-on extension
 * parses, AddressData and RegExParser. Most tests fill a MemoryDataSource, then load either the
 * shipped map or a one-page map from MapWithTag. They take a TagItem from Forms[form][page][tag]
 * and call its methods directly. Results are read back from the data source's tags under the
 * form's UAD storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NORLETEC.UAD.API;
using NORLETEC.UAD.DataModels;
using NORLETEC.UAD.Implementation;
using NORLETEC.UAD.Manager;
using NORLETEC.UAD.Managers;
using NORLETEC.UAD.Parser;
using Xunit;

namespace NORLETEC.Tests.UAD
{
    /// <summary>
    /// The parts a parse rests on: field paths, picklists, valid rules, pdf views, replacables,
    /// page remapping, add-on extension parses, addresses and the regex parser.
    /// </summary>
    [Collection("UAD")]
    public class UadPartsTests
    {
        /// <summary>A map of one form page holding the tag given.</summary>
        private static FctMap MapWithTag(string tag, IReportDataSource dataSource)
        {
            // The tag markup is spliced as-is into page 1 of 1004_05UAD, so callers must escape <
            // and > in their regexes, as the &lt; and &gt; entities below do. The map also carries
            // a single picklist, L.
            return new FctMap(XDocument.Parse("<FCTMap><forms><form name=\"1004_05UAD\"><page id=\"1\">" + tag
                + "</page></form></forms><picklists><list name=\"L\" lookup=\"Optional\"><value key=\"a\" value=\"b\"/></list></picklists></FCTMap>"), dataSource);
        }

        [Theory]
        [InlineData(TagGroupType.ComparableSales, "COMP_SALES_")]
        [InlineData(TagGroupType.ComparableListing, "COMP_LIST_")]
        [InlineData(TagGroupType.ComparableLand, "COMP_LAND_")]
        [InlineData(TagGroupType.ComparableRental, "COMP_RENT_")]
        public void AComparableFieldPathNamesItsGroupAndNumber(TagGroupType group, string section)
        {
            // CurrentTagPath(3) puts the group's section and the number 3 between the form and the
            // tag name; for ComparableSales that gives 1004_05UAD\COMP_SALES_3\GS_VIEW.1.
            var tagItem = new TagItem("1004_05UAD", 2, "GS_VIEW.1", group, new TagValidProcessCollection(), "{this}", "(?<this>.*)", string.Empty);
            string path = tagItem.CurrentTagPath(3);
            Assert.Equal(@"1004_05UAD\" + section + @"3\GS_VIEW.1", path);

            // FormFieldLocation reads the same path back into group, number 3 and tag name, so the
            // two conversions agree for every comparable group.
            var location = new FormFieldLocation("1004_05UAD", 2, path);
            Assert.Equal(group, location.TagGroup);
            Assert.Equal(3, location.ComparableNumber);
            Assert.Equal("GS_VIEW.1", location.TagName);
        }

        /// <summary>Expected null: the lookup throws, as a required list does for a miss.</summary>
        [Theory]
        [InlineData("ViewRating", true, "n", "Neutral")]
        [InlineData("ViewRating", false, "Adverse", "A")]
        [InlineData("ViewRating", true, "Q", "")]
        [InlineData("ViewRating", false, "Nowhere", null)]
        [InlineData("ViewFactor", true, "Xyz", "Other")]
        [InlineData("ViewFactor", false, "Lakefront", "Other")]
        [InlineData("ViewFactor", false, "", "")]
        public void PicklistsExpandAndAbbreviate(string list, bool expand, string entry, string expected)
        {
            // The lists come from the shipped map. Expanding turns a key into its long text, and n
            // gives Neutral, so the key match ignores case. Abbreviating goes the other way, so
            // Adverse gives A.
            var picklist = PicklistManager.GetPicklistsFromXDocument(XDocument.Load(UadTestData.MapFile))[list];
            // Q is not in ViewRating yet expands to an empty string, while abbreviating the
            // unknown Nowhere throws ApplicationException. In ViewFactor an unknown entry maps to
            // Other either way, and an empty entry stays empty.
            Func<string> lookup = () => expand ? picklist.LookupExpandedEntry(entry) : picklist.LookupAbbreviatedEntry(entry);
            if (expected == null)
                Assert.Throws<ApplicationException>(() => lookup());
            else
                Assert.Equal(expected, lookup());
        }

        [Theory]
        [InlineData("None", "", true)]
        [InlineData("Blank", "", true)]
        [InlineData("Blank", "x", false)]
        [InlineData("NotBlank", "x", true)]
        [InlineData("Match", "250,000", true)]
        [InlineData("NoMatch", "250,000", false)]
        public void ValidRulesTestTheirTag(string condition, string data, bool valid)
        {
            // The rule's when path resolves to the subject's GS_SALE_PRICE.1, so the value set
            // here is what each condition tests. Blank and NotBlank check emptiness, Match and
            // NoMatch check the pattern ^[\d,]+$, and None passes on an empty value.
            var dataSource = new MemoryDataSource("1004_05UAD");
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_SALE_PRICE.1"] = data;
            var tagItem = (TagItem)MapWithTag("<tag name=\"GS_VIEW.1\" group=\"Subject\"><raw_path/><parse><value>(?&lt;this&gt;.*)</value></parse><pdf_view/>"
                + "<valid when=\"{ParentForm}\\{Subject}\\GS_SALE_PRICE.1\" condition=\"" + condition + "\" pattern=\"^[\\d,]+$\"/></tag>", dataSource)
                .Forms["1004_05UAD"][1]["GS_VIEW.1"][0];
            Assert.Equal(valid, ((TagValidProcess)tagItem.ValidProcessCollection[0]).IsValid(dataSource, tagItem));
        }

        [Fact]
        public void RendersThePdfViewOfParsedFields()
        {
            var dataSource = new MemoryDataSource("1004_05UAD");
            // Both fields are parsed first so that the UAD fields exist to render the views from.
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_VIEW.1"] = "A;Wtr;Cove";
            dataSource.Tags[@"1004_05UAD\COMP_SALES_2\GS_DATE_TIME_O_SALE.1"] = "s12/11;cUnk";
            Assert.Equal(ParsePdfViewResult.Success, new FctParser { MapFile = UadTestData.MapFile }.ParsePdfView(dataSource));
            // The field text is cleared, so the view comes from the UAD fields alone.
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_VIEW.1"] = string.Empty;

            // A fresh map over the same data source renders the views.
            var map = new FctMap(UadTestData.MapFile, dataSource);
            var page = map.Forms["1004_05UAD"][2];
            // GS_VIEW.1 appears on page 2 for more than one group, so the subject's item is picked
            // and rendered with -1. The view is rebuilt as A;Wtr;Cove from the rating, the factor
            // and the other field that kept Cove.
            Assert.Equal("A;Wtr;Cove", page["GS_VIEW.1"].First(t => t.Group == TagGroupType.Subject).GetPdfView(-1, map.Picklists));
            // The comparable's view is rebuilt from its parsed sale and contract dates alone,
            // since only the subject's source text was cleared.
            Assert.Equal("s12/11;cUnk", page["GS_DATE_TIME_O_SALE.1"][0].GetPdfView(2, map.Picklists));
        }

        [Theory]
        [InlineData("Yes", "X", "Yes")]
        [InlineData("No", "", "No")]
        public void ReplacablesSetAndShowAFlag(string text, string flag, string shown)
        {
            // The parse replacable writes X to has_pool when the pool group equals Yes, and empty
            // otherwise. The pdf_view replacable reads has_pool back and shows Yes for X and No
            // otherwise.
            var dataSource = new MemoryDataSource("1004_05UAD");
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_POOL.1"] = text;
            var tagItem = MapWithTag("<tag name=\"GS_POOL.1\" group=\"Subject\"><raw_path/><parse><value>^(?&lt;pool&gt;Yes|No)$</value>"
                + "<replacable group=\"pool\" source_group=\"has_pool\" find=\"Yes\" if_match=\"X\" if_not_match=\"\"/></parse>"
                + "<path id=\"has_pool\">{ParentForm}\\{UadPath}\\{Subject}\\HAS_POOL.1</path>"
                + "<pdf_view><value>{shown}</value><replacable group=\"shown\" source_group=\"has_pool\" find=\"X\" if_match=\"Yes\" if_not_match=\"No\"/></pdf_view></tag>", dataSource)
                .Forms["1004_05UAD"][1]["GS_POOL.1"][0];

            // The tag uses no picklist, so an empty dictionary is enough.
            tagItem.ParsePdfView(-1, new Dictionary<string, IPicklistDataModel>());
            Assert.Equal(flag, dataSource.Tags[@"1004_05UAD\UAD\SUBJECT\HAS_POOL.1"]);
            Assert.Equal(shown, tagItem.GetPdfView(-1, new Dictionary<string, IPicklistDataModel>()));
            // The template overload fills every placeholder in the text it is given, so {shown}
            // twice gives the value twice.
            Assert.Equal(shown + ", " + shown, ((TagItem)tagItem).GetPdfView("{shown}, {shown}", -1, new Dictionary<string, IPicklistDataModel>()));
        }

        /// <summary>
        /// A field shown on another page than the map's: the 1004 family keeps comparables after
        /// the third on page 7 and tries page 6 first for pages 8 and 10; the 1073 family has no
        /// fallback for page 3; other forms are not remapped.
        /// </summary>
        [Theory]
        [InlineData("1004_05UAD", 2, TagGroupType.ComparableSales, "GS_VIEW.1", 2)]
        [InlineData("1004_05UAD", 3, TagGroupType.ComparableSales, "GS_VIEW.1", 7)]
        [InlineData("1004_05UAD", 10, TagGroupType.ComparableSales, "GS_DATE_TIME_O_SALE.1", 7)]
        [InlineData("1004_05UAD", 3, TagGroupType.Subject, "GS_VIEW.1", 7)]
        [InlineData("1073_05AUAD", 3, TagGroupType.ComparableSales, "GS_VIEW.1", 3)]
        [InlineData("1073_05AUAD", 4, TagGroupType.ComparableSales, "GS_DATE_TIME_O_SALE.1", 7)]
        [InlineData("OTHERFORM", 3, TagGroupType.ComparableSales, "GS_VIEW.1", 3)]
        public void RemapsPagesOfTheFormFamilies(string form, int page, TagGroupType group, string tag, int mapPage)
        {
            // All three forms are in the pack, and each case passes the same fourth argument, 4.
            // 1004_05UAD page 2 stays 2, while its pages 3 and 10 go to 7 for both the comparable
            // and the subject group. 1073_05AUAD page 3 stays 3 and page 4 goes to 7. OTHERFORM
            // keeps its page.
            var map = new FctMap(UadTestData.MapFile, new MemoryDataSource("1004_05UAD", "1073_05AUAD", "OTHERFORM"));
            Assert.Equal(mapPage, PageRemapperFactory.RecalculatePageNumber(map, form, page, group, 4, tag));
        }

        /// <summary>
        /// The add-on is found through the add-on list beside the assembly (the tests'
        /// NORLETEC.UAD.Config); a disabled one parses nothing.
        /// </summary>
        [Theory]
        [InlineData("IAddressParser", "12 Main St ", "Austin", "78701-1234", "X")]
        [InlineData("IDisabledAddressParser", "", "", "", "")]
        public void ExtensionParsesRunTheAddOn(string addon, string street, string city, string zip, string parsed)
        {
            // The interface attribute selects the add-on entry by that name; with the disabled
            // entry, every target field reads as empty.
            var dataSource = new MemoryDataSource("1004_05UAD");
            dataSource.Tags[@"1004_05UAD\SUBJECT\GS_ADDRESS.1"] = "12 Main St, Austin, TX 78701-1234";
            // The parameter's path supplies fullAddress from the data source, and each capture
            // copies an AddressData property to the path with the same id. Street and city are
            // required_for_valid_parse; zip is not.
            var tagItem = MapWithTag("<tag name=\"GS_ADDRESS.1\" group=\"Subject\"><raw_path/><parse type=\"extension\">"
                + "<value interface=\"" + addon + "\" method=\"Parse\"><parameter name=\"fullAddress\" path=\"{ParentForm}\\{Subject}\\GS_ADDRESS.1\"/>"
                + "<capture group=\"street\" property=\"StreetAddress\"/><capture group=\"city\" property=\"City\"/><capture group=\"zip\" property=\"PostalCode\"/></value></parse>"
                + "<path id=\"street\" required_for_valid_parse=\"true\">{ParentForm}\\{UadPath}\\{Subject}\\STREET.1</path>"
                + "<path id=\"city\" required_for_valid_parse=\"true\">{ParentForm}\\{UadPath}\\{Subject}\\CITY.1</path>"
                + "<path id=\"zip\">{ParentForm}\\{UadPath}\\{Subject}\\ZIP.1</path><pdf_view/></tag>", dataSource)
                .Forms["1004_05UAD"][1]["GS_ADDRESS.1"][0];

            tagItem.ParsePdfView(-1, new Dictionary<string, IPicklistDataModel>());
            // ReadTagData returns empty for a missing key, so the disabled case passes whether the
            // fields were never written or written empty. The street keeps the trailing space
            // AddressData gives it.
            Assert.Equal(street, dataSource.ReadTagData(@"1004_05UAD\UAD\SUBJECT\STREET.1"));
            Assert.Equal(city, dataSource.ReadTagData(@"1004_05UAD\UAD\SUBJECT\CITY.1"));
            Assert.Equal(zip, dataSource.ReadTagData(@"1004_05UAD\UAD\SUBJECT\ZIP.1"));
            // The Tags indexer throws on a missing key, so the parsed flag must be written even
            // when the add-on is disabled.
            Assert.Equal(parsed, dataSource.Tags[@"1004_05UAD\UAD\SUBJECT\GS_ADDRESS_PARSED_X.1"]);
        }

        /// <summary>The parts of an address, its city-state-ZIP line, and its full line read back.</summary>
        [Theory]
        [InlineData("12 Main St, Austin, TX 78701-1234", "12", "Main St", "", "Austin", "TX", "78701", "1234", "Austin, TX 78701-1234")]
        [InlineData("Main St, 4B, San Antonio, Texas 78201", "", "Main St", "4B", "San Antonio", "Texas", "78201", "", "San Antonio, Texas 78201")]
        [InlineData("12, Austin, TX 78701", "12", "", "", "Austin", "TX", "78701", "", "Austin, TX 78701")]
        [InlineData("7 Elm Rd, Salem, New Hampshire", "7", "Elm Rd", "", "Salem", "New Hampshire", "", "", "Salem, New Hampshire ")]
        public void AddressesSplitIntoPartsAndFormatBack(string full, string number, string street, string unit, string city, string state, string zip, string plus4, string cityStateZip)
        {
            // The parts come from the comma-separated pieces. The first piece gives street number
            // and name, an optional unit follows, then the city, and the last piece gives state
            // and ZIP. A missing ZIP leaves both postal parts empty, as a lone 12 leaves the
            // street name empty.
            var address = new AddressData(full);
            Func<AddressData, string[]> parts = a => new[] { a.StreetNumber, a.StreetName, a.UnitNumber, a.City, a.State, a.PostalCodeBase, a.PostalCodePlus4 };
            Assert.Equal(new[] { number, street, unit, city, state, zip, plus4 }, parts(address));
            // With no ZIP, CityStateZip keeps a trailing space after the state.
            Assert.Equal(cityStateZip, address.CityStateZip);
            // Parsing FullAddress again must give the same parts, so formatting and parsing
            // round-trip.
            Assert.Equal(parts(address), parts(new AddressData(address.FullAddress)));
        }

        [Fact]
        public void TheRegexParserNamesEachGroup()
        {
            var parser = new RegExParser();
            // Key 0 holds the whole match, and each named group has its own key.
            var parsed = parser.Parse("s12/11;c11/11", @"^s(?<sale>[\d/]+);c(?<contract>[\d/]+)$");
            Assert.Equal(new[] { "s12/11;c11/11", "12/11", "11/11" }, new[] { parsed["0"], parsed["sale"], parsed["contract"] });
            // A failed match still returns the keys, each with an empty value.
            Assert.All(parser.Parse("nothing", @"^s(?<sale>[\d/]+)$").Values, value => Assert.Equal(string.Empty, value));
        }
    }
}
