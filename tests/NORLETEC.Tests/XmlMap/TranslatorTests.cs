/*
 * Exercises Translator end to end: loading maps from files, strings, XDocument and XmlDocument,
 * translating a TestSource and checking the parsed output. Each test builds a map body, fills the
 * source and asserts on element names, values or result codes. The tests cover loops, branches,
 * composite values, replaceables, error codes and the output encoding.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using NORLETEC.XmlMap;
using NORLETEC.XmlMap.ComInterfaces;
using Xunit;

namespace NORLETEC.Tests.XmlMap
{
    public class TranslatorTests
    {
        /// <summary>
        /// Joins the local names of the root's direct children in document order, e.g.
        /// "CITY,PHOTO", so one assert checks both which elements exist and their order.
        /// </summary>
        private static string Names(XElement root)
        {
            return string.Join(",", root.Elements().Select(e => e.Name.LocalName));
        }

        [Fact]
        public void TranslatesAMapFileOverTheSourceAndRaisesItsEvents()
        {
            // A GUID in the name gives each run its own temp file, so parallel or repeated runs do
            // not collide.
            var path = Path.Combine(Path.GetTempPath(), "XmlMapTest" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, @"<XmlMap root='REPORT' version='2.6'><Element name='REPORT'>
                <Attribute name='Form'><Value>%MAINFORM% from %MAP_FILENAME% v%MAP_FILEVERSION%</Value></Attribute>
                <Element name='CITY'><SourceValue tag='City' /></Element></Element></XmlMap>");
            var translator = new Translator();
            var events = "";
            // Appends to a shared string, so the final assert checks both which events fired and
            // their order.
            translator.MapLoaded += (s, e) => events += e.Validated ? "loaded," : "invalid,";
            translator.TranslationStarted += (s, e) => events += "started:" + e.SourcePath + ",";
            translator.TranslationComplete += (s, e) => events += "complete";
            var destination = new TestDestination();
            var source = new TestSource();
            source.Tags["City"] = "Springfield";

            Assert.Equal(ErrorCode.Success, translator.LoadMap(path).ResultCode);
            var result = translator.Translate(source, destination);
            // Deleted right after translating and before the asserts, so a failing assert does not
            // leave the temp file behind.
            File.Delete(path);

            Assert.Equal(ErrorCode.Success, result.ResultCode);
            var root = XDocument.Parse(destination.Xml).Root;
            // %MAINFORM% comes from the source's PrimaryForm ("1004"), %MAP_FILENAME% is the file
            // name without its folder, and the version comes from the map's version attribute.
            Assert.Equal("1004 from " + Path.GetFileName(path) + " v2.6", (string)root.Attribute("Form"));
            Assert.Equal("Springfield", (string)root.Element("CITY"));
            // MapLoaded reports Validated true, and TranslationStarted carries the source's
            // FilePath.
            Assert.Equal("loaded,started:/reports/Subject.rpt,complete", events);
        }

        [Fact]
        public void ReadsImagesAndAddendaCutsToMaxLengthAndDropsEmptyElements()
        {
            var source = new TestSource();
            source.Tags["City"] = "Springfield";
            source.Images["Photo"] = new byte[] { 1, 2, 3 };
            source.Addendum["Remarks"] = "Long remarks";

            var root = MapRunner.Translate(@"
                <Element name='CITY' maxlength='6'><SourceValue tag='City' /></Element>
                <Element name='PHOTO'><SourceValue tag='Photo' type='Image' /></Element>
                <Element name='REMARKS'><SourceValue tag='Remarks' type='Addendum' /></Element>
                <Element name='NOPHOTO' doNotAddIfEmpty='true'><SourceValue tag='Missing' type='Image' /></Element>
                <Element name='CONSTANT' doNotAddIfEmpty='true'>
                  <Attribute name='Type'><Value>Sales</Value></Attribute>
                  <Attribute name='Price' doNotAddIfEmpty='true'><SourceValue tag='Price' /></Attribute></Element>
                <Element name='DATA' doNotAddIfEmpty='true'>
                  <Attribute name='Type'><Value>Sales</Value></Attribute>
                  <Attribute name='City'><SourceValue tag='City' /></Attribute></Element>", source);

            // NOPHOTO is dropped because its image is missing. CONSTANT is dropped even though its
            // Type attribute has a fixed value, because its only source-driven attribute is
            // missing. DATA stays because City has data, so constant values alone do not count as
            // content.
            Assert.Equal("CITY,PHOTO,REMARKS,DATA", Names(root));
            // maxlength='6' cuts "Springfield" to its first six characters.
            Assert.Equal("Spring", (string)root.Element("CITY"));
            // The three image bytes 1,2,3 are expected as "AQID", their Base64 text.
            Assert.Equal("AQID", (string)root.Element("PHOTO"));
            Assert.Equal("Long remarks", (string)root.Element("REMARKS"));
            Assert.Equal("Springfield", (string)root.Element("DATA").Attribute("City"));
        }

        [Fact]
        public void ForEachBuildsEachComparableThatHasAPath()
        {
            var source = new TestSource();
            // The empty middle path stands for a comparable with no data. Only the Sales array
            // matters here; the Listing entry checks that another subtype is ignored.
            source.Comparables[XmlMapObjectSubtype.Sales] = new[] { @"COMP\1\", "", @"COMP\3\" };
            source.Comparables[XmlMapObjectSubtype.Listing] = new[] { @"LIST\1\" };
            source.Tags[@"COMP\1\Price"] = "100";
            source.Tags[@"COMP\3\Price"] = "300";

            var root = MapRunner.Translate(@"
                <ForEach objectType='Comparable' objectSubtype='Sales' startingIndex='1' />
                <Element name='COMP'>
                  <Attribute name='Number'><Value>%COMPARABLE_NUMBER%</Value></Attribute>
                  <Attribute name='Price'><SourceValue tag='%COMPARABLE_PATH%\Price' /></Attribute></Element>", source);

            // With startingIndex 1, positions map to numbers 1, 2 and 3. Number 2 is skipped for
            // its empty path, so only 1:100 and 3:300 remain.
            Assert.Equal("1:100,3:300", string.Join(",", root.Elements("COMP").Select(e => e.Attribute("Number").Value + ":" + e.Attribute("Price").Value)));
        }

        [Fact]
        public void ForCountRunsEachTemplateOverTheWholeRangeAndKeepsElementsWithChildren()
        {
            var source = new TestSource();
            source.Tags["Room2"] = "Kitchen";
            var translator = new Translator();
            // Set before loading so %ROOMS% in endingIndex resolves to 3, giving the loop range
            // 2..3.
            translator.ReplaceablesList.UpdateValue("ROOMS", "3");

            var root = MapRunner.Translate(@"
                <ForCount startingIndex='2' endingIndex='%ROOMS%' />
                <Element name='A%LOOP_INDEX%' />
                <Element name='ROOM' doNotAddIfEmpty='true'>
                  <Element name='NAME' doNotAddIfEmpty='true'><SourceValue tag='Room%LOOP_INDEX%' /></Element></Element>", source, translator);

            // A2 and A3 show each template runs over the whole range before the next template
            // starts. ROOM appears once because at index 3 the Room3 tag is missing, NAME is
            // dropped, and the empty ROOM goes with it.
            Assert.Equal("A2,A3,ROOM", Names(root));
            Assert.Equal("Kitchen", (string)root.Element("ROOM").Element("NAME"));
        }

        [Theory]
        [InlineData("condo", "CONDO")]
        [InlineData("House", "OTHER")]
        [InlineData(" ", "NONE")]
        public void SwitchBuildsTheFirstCaseThatHoldsOrTheDefault(string type, string expected)
        {
            var source = new TestSource();
            source.Tags["Type"] = type;

            var root = MapRunner.Translate(@"<Switch><SourceValue tag='Type' />
                <Case><Matches>^CONDO$</Matches><Element name='CONDO' /></Case>
                <Case><HasData /><Element name='OTHER' /></Case>
                <Default><Element name='NONE' /></Default></Switch>", source);

            // "condo" matching ^CONDO$ means Matches ignores case by default. " " falls to
            // Default, so whitespace-only text does not count as data for HasData.
            Assert.Equal(expected, Names(root));
        }

        [Theory]
        [InlineData("Y", "Yes")]
        [InlineData("y", "Other")]
        [InlineData("", "None")]
        public void ConditionalValueStoresTheFirstBranchThatHolds(string flag, string expected)
        {
            var source = new TestSource();
            source.Tags["Flag"] = flag;

            var root = MapRunner.Translate(@"<ConditionalValue>
                <When><SourceValue tag='Flag' /><Matches plainText='true' caseSensitive='true'>Y</Matches><Store><Value>Yes</Value></Store></When>
                <When><SourceValue tag='Flag' /><HasData /><Store><Value>Other</Value></Store></When>
                <Else><Value>None</Value></Else></ConditionalValue>", source);

            // "y" fails the case-sensitive plain-text match and falls to HasData ("Other"). An
            // empty flag fails both branches and takes Else.
            Assert.Equal(expected, root.Value);
        }

        [Fact]
        public void FunctionCombinedAndLogicalValuesComposeTheirChildren()
        {
            var source = new TestSource();
            source.Tags["Price"] = "+1,250.00";
            source.Tags["City"] = "Springfield";

            var root = MapRunner.Translate(@"
                <Element name='PRICE'><FunctionValue name='TrimToWholeNumber'><Parameter name='data'><SourceValue tag='Price' /></Parameter></FunctionValue></Element>
                <Element name='PLACE'><CombinedValue><SourceValue tag='City' /><Value>,%SPACE%IL</Value></CombinedValue></Element>
                <Element name='OR'><LogicalCombineValue operator='Or'><SourceValue tag='Missing' /><SourceValue tag='City' /></LogicalCombineValue></Element>
                <Element name='AND'><LogicalCombineValue operator='And'><SourceValue tag='Missing' /><SourceValue tag='City' /></LogicalCombineValue></Element>", source);

            // TrimToWholeNumber drops the sign, the group separator and the all-zero decimals from
            // "+1,250.00".
            Assert.Equal("1250", (string)root.Element("PRICE"));
            // CombinedValue concatenates its children in order, and %SPACE% becomes a single
            // space.
            Assert.Equal("Springfield, IL", (string)root.Element("PLACE"));
            // Or takes the first child that has data, skipping the missing tag.
            Assert.Equal("Springfield", (string)root.Element("OR"));
            // And gives empty text because one child is missing, yet the element is still written.
            Assert.Equal("", (string)root.Element("AND"));
        }

        [Fact]
        public void ReplaceablesComeFromTheHostAndFromTheMap()
        {
            var source = new TestSource();
            source.Tags["City"] = "Springfield";
            var translator = new Translator();
            translator.ReplaceablesList.UpdateValue("product_name", "Appraiser");
            translator.ReplaceablesList.UpdateValue("%DROPPED%", "gone");
            // The expected output shows names work with or without percent signs and in any case.
            // "product_name" fills %PRODUCT_NAME%, and removing "DROPPED" clears "%DROPPED%", so
            // the token stays literal in the output.
            translator.ReplaceablesList.RemoveValue("DROPPED");

            var root = MapRunner.Translate(@"
                <Replaceable name='%CITY%'><SourceValue tag='City' /></Replaceable>
                <Element name='TEXT'><Value>%PRODUCT_NAME% in %CITY% %DROPPED%</Value></Element>", source, translator);

            Assert.Equal("Appraiser in Springfield %DROPPED%", (string)root.Element("TEXT"));
        }

        [Theory]
        [InlineData("<XmlMap root='R'><Element name='R'>", ErrorCode.MalformedXmlMap)]
        [InlineData("<XmlMap root='R'><Element name='R'><Unknown /></Element></XmlMap>", ErrorCode.MapXmlIsNotValid)]
        [InlineData("<XmlMap root='R'><Element name='S' /></XmlMap>", ErrorCode.MapXmlMissingRootElement)]
        public void MapErrorsComeBackAsResultCodes(string map, ErrorCode expected)
        {
            var translator = new Translator();
            bool? validated = null;
            translator.MapLoaded += (s, e) => validated = e.Validated;

            // Covers three failures: unparsable XML, an unknown map element, and a root attribute
            // that names no top-level element.
            Assert.Equal(expected, translator.LoadMapXml(map).ResultCode);
            // Assert.False on a bool? also fails when it is null, so this checks that MapLoaded
            // fired and reported the map as not validated.
            Assert.False(validated);
            // After a failed load the translator refuses to translate instead of using a partial
            // map.
            Assert.Equal(ErrorCode.InvalidObjectState, translator.Translate(new TestSource(), new TestDestination()).ResultCode);
        }

        [Fact]
        public void LoadMapTakesPathsAndDocumentsOnly()
        {
            const string Map = "<XmlMap root='R'><Element name='R' /></XmlMap>";
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(Map);
            var translator = new Translator();

            Assert.Equal(ErrorCode.XmlMapNotFound, translator.LoadMap("/no/such/map.xml").ResultCode);
            // Any object other than the accepted path and document types gives
            // UnsupportedObjectType rather than an exception.
            Assert.Equal(ErrorCode.UnsupportedObjectType, translator.LoadMap(42).ResultCode);
            Assert.Equal(ErrorCode.Success, translator.LoadMap(XDocument.Parse(Map)).ResultCode);
            Assert.Equal(ErrorCode.Success, translator.LoadMap(xmlDocument).ResultCode);
        }

        [Fact]
        public void ErrorsWhileTranslatingComeBackAsResultCodes()
        {
            var translator = new Translator();
            translator.LoadMapXml("<XmlMap root='R'><Element name='R'><FunctionValue name='NoSuchFunction' /></Element></XmlMap>");
            var destination = new TestDestination();

            // The unknown function is found only while translating, since loading the same map is
            // not asserted to fail.
            Assert.Equal(ErrorCode.InvalidOperation, translator.Translate(new TestSource(), destination).ResultCode);
            // Null shows the destination's WriteXml was never called when translation fails.
            Assert.Null(destination.Xml);
        }

        [Theory]
        [InlineData(XmlEncoding.Utf8, "utf-8", "€")]
        [InlineData(XmlEncoding.Utf16, "utf-16", "€")]
        [InlineData(XmlEncoding.Iso88591, "iso-8859-1", "&#x20AC;")]
        [InlineData(XmlEncoding.Win1252, "Windows-1252", "€")]
        public void SerialisesInTheChosenEncoding(XmlEncoding encoding, string declared, string euro)
        {
            var translator = new Translator { Encoding = encoding };
            translator.LoadMapXml("<XmlMap root='R'><Element name='R'><Value>5 €</Value></Element></XmlMap>");
            var destination = new TestDestination();

            translator.Translate(new TestSource(), destination);

            // The declaration's encoding name is compared ignoring case, since the writer may
            // spell it in a different case.
            Assert.StartsWith("<?xml version=\"1.0\" encoding=\"" + declared + "\"?>", destination.Xml, StringComparison.OrdinalIgnoreCase);
            // ISO-8859-1 has no euro sign, so it is expected as the character reference &#x20AC;.
            // The other three encodings can hold it as is.
            Assert.Contains("<R>5 " + euro + "</R>", destination.Xml);
        }
    }
}
