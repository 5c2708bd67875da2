using System.Collections.Generic;
using System.Xml.Linq;
using NORLETEC.XmlMap;
using NORLETEC.XmlMap.ComInterfaces;
using Xunit;

namespace NORLETEC.Tests.XmlMap
{
    /// <summary>A report held in dictionaries: tags, images, addendum data and comparable paths.</summary>
    internal class TestSource : ISourceAdaptor
    {
        /// <summary>
        /// Keyed by tag path; HasTag and TagValue read it directly, so a test adds an entry to make
        /// a tag exist.
        /// </summary>
        public Dictionary<string, string> Tags = new Dictionary<string, string>();
        public Dictionary<string, byte[]> Images = new Dictionary<string, byte[]>();
        public Dictionary<string, string> Addendum = new Dictionary<string, string>();
        public Dictionary<XmlMapObjectSubtype, string[]> Comparables = new Dictionary<XmlMapObjectSubtype, string[]>();

        public string FilePath { get { return "/reports/Subject.rpt"; } }
        public string PrimaryForm { get { return "1004"; } }
        public string AddendumText { get { return "See addendum"; } }
        public bool HasTag(string tagPath) { return Tags.ContainsKey(tagPath); }
        /// <summary>
        /// The dictionary indexer throws KeyNotFoundException for an unknown path; HasTag is the
        /// matching existence check.
        /// </summary>
        public string TagValue(string tagPath) { return Tags[tagPath]; }
        public bool HasImage(string tagPath) { return Images.ContainsKey(tagPath); }
        public byte[] ImageData(string tagPath) { return Images[tagPath]; }
        public bool HasAddendumData(string tagPath) { return Addendum.ContainsKey(tagPath); }
        public string AddendumTagValue(string tagPath) { return Addendum[tagPath]; }

        public int ComparableCount(XmlMapObjectSubtype type)
        {
            // A subtype with no entry reports zero comparables instead of throwing, so a map may
            // loop over a subtype the test never set.
            return Comparables.ContainsKey(type) ? Comparables[type].Length : 0;
        }

        /// <summary>
        /// Index is a position in the array; an empty string there is a comparable with no path.
        /// </summary>
        public string ComparablePath(XmlMapObjectSubtype type, int index) { return Comparables[type][index]; }
    }

    internal class TestDestination : IDestinationAdaptor
    {
        public string Xml;

        public ErrorCode WriteXml(string xml)
        {
            // Keeps the serialised output so tests can parse it; it stays null if translation
            // never reaches the write.
            Xml = xml;
            return ErrorCode.Success;
        }
    }

    internal static class MapRunner
    {
        /// <summary>Loads a map whose root element is REPORT around the given body, translates the source and returns the output root.</summary>
        public static XElement Translate(string body, TestSource source, Translator translator = null)
        {
            // An optional translator lets a test set replaceables on it before the map is loaded.
            translator = translator ?? new Translator();
            // The version attribute is 2.6 here; a load failure fails the test at this point,
            // before translation.
            Assert.Equal(ErrorCode.Success, translator.LoadMapXml("<XmlMap root='REPORT' version='2.6'><Element name='REPORT'>" + body + "</Element></XmlMap>").ResultCode);

            var destination = new TestDestination();
            var result = translator.Translate(source, destination);
            // The result's Description is the assertion message, so a failing translation shows
            // its reason.
            Assert.True(result.ResultCode == ErrorCode.Success, result.Description);
            return XDocument.Parse(destination.Xml).Root;
        }
    }
}
