/*
 * Exposes the attributes of a ForEach map instruction as typed values, parsed afresh on each read.
 */
using System;
using System.Globalization;
using System.Xml.Linq;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// Reads a ForEach instruction: the kind of source object to repeat over and the number given
    /// to the first one.
    /// </summary>
    internal class XmlForEachNode : XmlBaseNode
    {
        private const String ObjectTypeAttribute = "objectType";
        private const String ObjectSubtypeAttribute = "objectSubtype";
        private const String StartingIndexAttribute = "startingIndex";

        public XmlForEachNode(XElement element, ISourceAdaptor source, TranslationSession session)
            : base(element, source, session)
        {
        }

        public XmlMapObjectType ObjectType
        {
            // Parsing ignores case; a name that is not a member of the enum throws instead of
            // falling back to a default.
            get { return (XmlMapObjectType)Enum.Parse(typeof(XmlMapObjectType), AttributeValue(ObjectTypeAttribute), true); }
        }

        public XmlMapObjectSubtype ObjectSubType
        {
            get { return (XmlMapObjectSubtype)Enum.Parse(typeof(XmlMapObjectSubtype), AttributeValue(ObjectSubtypeAttribute), true); }
        }

        public Int32 StartingIndex
        {
            // Unlike the ForCount bounds, replaceables are not expanded here, so startingIndex
            // must be a literal integer in invariant-culture form.
            get { return Int32.Parse(AttributeValue(StartingIndexAttribute), CultureInfo.InvariantCulture); }
        }
    }
}
