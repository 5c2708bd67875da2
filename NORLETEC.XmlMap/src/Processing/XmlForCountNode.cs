using System;
using System.Globalization;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// Reads a ForCount instruction's inclusive bounds; replaceables in them are expanded, so a
    /// bound can come from a value the map or host has set.
    /// </summary>
    internal class XmlForCountNode : XmlBaseNode
    {
        private const String StartingIndexAttribute = "startingIndex";
        private const String EndingIndexAttribute = "endingIndex";

        public XmlForCountNode(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
        }

        public Int32 StartingIndex
        {
            get { return IndexValue(StartingIndexAttribute); }
        }

        public Int32 EndingIndex
        {
            get { return IndexValue(EndingIndexAttribute); }
        }

        private Int32 IndexValue(String attributeName)
        {
            return Int32.Parse(Session.Replaceables.UpdateReplaceablesInString(AttributeValue(attributeName)), CultureInfo.InvariantCulture);
        }
    }
}
