using System;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    // this class doesn't do anything really, it just exists
    // to make passing the bits of statefulness around easier
    internal class TranslationSession
    {
        public TranslationSession()
        {
            Replaceables = new ReplaceablesList();
        }

        /// <summary>
        /// Null until a map is loaded, so IsValid is false before LoadMap or LoadMapXml runs.
        /// </summary>
        public XmlMapDocument MapXml { get; private set; }

        public ReplaceablesList Replaceables { get; private set; }

        public Boolean IsValid { get { return null != MapXml; } }

        /// <summary>
        /// Each load replaces the map document, but the replaceables from earlier runs stay in
        /// place.
        /// </summary>
        public TranslatorResult LoadMap(Object map)
        {
            MapXml = new XmlMapDocument();
            return MapXml.LoadFromObject(map);
        }

        public TranslatorResult LoadMapXml(String mapXml)
        {
            MapXml = new XmlMapDocument();
            return MapXml.LoadFromString(mapXml);
        }
    }
}
