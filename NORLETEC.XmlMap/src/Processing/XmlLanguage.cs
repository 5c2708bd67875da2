using System;

namespace NORLETEC.XmlMap.Processing
{
    /// <summary>
    /// Names of the map elements that the engine reads; value element names are kept in
    /// XmlBaseNode.
    /// </summary>
    internal static class XmlLanguage
    {
        public const String ElementElement = "Element";
        public const String AttributeElement = "Attribute";
        public const String ReplaceableElement = "Replaceable";
        public const String ForEachElement = "ForEach";
        public const String ForCountElement = "ForCount";
        public const String SwitchElement = "Switch";
        public const String CaseElement = "Case";
        public const String DefaultElement = "Default";
    }
}
