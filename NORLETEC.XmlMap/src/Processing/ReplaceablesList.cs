/*
 * Holds named placeholders, written as %NAME% tokens, with their current values for a translation
 * session and substitutes them into strings. Keys pass through MakeReplaceableKey, so callers may
 * give a name with or without percent marks and in any case. Iterators and nodes set and remove
 * values as processing moves through the map. Substitution uses whatever values are set when it
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Globalization;
using NORLETEC.XmlMap.ComInterfaces;

namespace NORLETEC.XmlMap.Processing
{
    public class ReplaceablesList : IReplaceablesList
    {
        public const String ComparableNumber = "%COMPARABLE_NUMBER%";
        public const String ComparablePath = "%COMPARABLE_PATH%";
        public const String ComparableFolder = "%COMPARABLE_FOLDER%";
        public const String MainForm = "%MAINFORM%";
        public const String MapFileName = "%MAP_FILENAME%";
        public const String MapFileVersion = "%MAP_FILEVERSION%";
        public const String ProductName = "%PRODUCT_NAME%";
        public const String SourceFileName = "%SOURCE_FILENAME%";
        public const String SourceFilePath = "%SOURCE_FILEPATH%";
        public const String LoopIndex = "%LOOP_INDEX%";
        public const String AddendumText = "%ADDENDUM_TEXT%";
        public const String ModuleVersion = "%MODULE_VERSION%";
        public const String SpaceText = "%SPACE%";
        public const String CurrentDateTime = "%CURRENT_DATETIME%";

        /// <summary>
        /// A token is a percent mark, then word characters each optionally followed by one
        /// whitespace character, then a percent mark. It matches "%LOOP_INDEX%" and "%A B%" but not
        /// "%%" or "%A  B%".
        /// </summary>
        private const String ReplaceableRegex = @"%(\w(\s)?)+%";

        public ReplaceablesList()
        {
            Replacements = new Dictionary<String, String>();
        }

        private Dictionary<String, String> Replacements { get; set; }

        /// <summary>
        /// True when any token-shaped text appears, whether or not a value is set for it.
        /// </summary>
        public static Boolean HasReplaceables(String source)
        {
            return Regex.Matches(source, ReplaceableRegex, RegexOptions.IgnoreCase | RegexOptions.Singleline).Count > 0;
        }

        /// <summary>
        /// An existing key is overwritten. An empty value is stored, but a null value throws.
        /// </summary>
        public void UpdateValue(String replaceable, String value)
        {
            if (String.IsNullOrEmpty(replaceable)) { throw new ArgumentException("string parameter is null or empty", "replaceable"); }
            if (value == null) { throw new ArgumentNullException("value", "string parameter is null"); }

            var replaceableKey = MakeReplaceableKey(replaceable);

            if (Replacements.ContainsKey(replaceableKey))
            {
                Replacements.Remove(replaceableKey);
            }

            Replacements.Add(replaceableKey, value);
        }

        /// <summary>
        /// Removing a key that is not set does nothing.
        /// </summary>
        public void RemoveValue(String replaceable)
        {
            if (String.IsNullOrEmpty(replaceable)) { throw new ArgumentException("string parameter is null or empty", "replaceable"); }

            var replaceableKey = MakeReplaceableKey(replaceable);

            Replacements.Remove(replaceableKey);
        }

        /// <summary>
        /// Returns null rather than throwing when no value is set. UpdateReplaceablesInString
        /// relies on this to leave unknown tokens in place.
        /// </summary>
        public String GetReplacementText(String replaceable)
        {
            if (String.IsNullOrEmpty(replaceable)) { throw new ArgumentException("string parameter is null or empty", "replaceable"); }

            String result;
            
            var replaceableKey = MakeReplaceableKey(replaceable);

            if(!Replacements.TryGetValue(replaceableKey, out result))
            {
                result = null;
            }

            return result;
        }

        public String UpdateReplaceablesInString(String source)
        {
            if (source == null) { throw new ArgumentNullException("source", "null string parameter encountered"); }

            var result = source;

            // Tokens are found once in the source, and each one with a value replaces all of its
            // occurrences. For example, with COMPARABLE_NUMBER set to "3" and X unset,
            // "%comparable_number% of %X%" becomes "3 of %X%".
            var matches = Regex.Matches(result, ReplaceableRegex, RegexOptions.IgnoreCase | RegexOptions.Singleline);
            foreach (Match match in matches)
            {
                var matchValue = match.Groups[0].Value;
                if (String.IsNullOrEmpty(matchValue))
                {
                    continue;
                }

                var updatedValue = GetReplacementText(matchValue);
                if (null != updatedValue)
                {
                    result = result.Replace(matchValue, updatedValue);
                }
            }

            return result;
        }

        // format the name of the replaceable for use as the key within the Replacements map
        private static String MakeReplaceableKey(String replaceable)
        {
            // make sure it's uppercase
            var result = replaceable.ToUpper(CultureInfo.CurrentCulture);

            // no leading whitespace
            result = result.Trim();

            // clean leading percent mark
            if (result[0] != '%')
            {
                // The name is uppercased with the current culture and trimmed before the percent
                // marks are checked, so "comparable_number" becomes "%COMPARABLE_NUMBER%". A
                // whitespace-only name passes the callers' empty check but is empty here, so
                // indexing it throws.
                result = result.Insert(0, "%");
            }

            // clean trailing percent mark
            if (result[result.Length - 1] != '%')
            {
                // A name that already ends in "%" is left as it is, so "%X%" and "X" map to the
                // same key.
                result = result + "%";
            }

            return result;
        }
    }
}
