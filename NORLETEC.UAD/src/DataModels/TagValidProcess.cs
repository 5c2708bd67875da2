/*
 * Holds one validity rule: read the data of the tag named by WhenTagname and test it against
 * Condition. Condition is blank, not blank, a regex match or no match, or None, which always
 * passes. The data source overload resolves the tag path against a parent TagItem and passes the
 * value it reads to the string overload, which does the test.
 */
using System;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using NORLETEC.UAD.API;

namespace NORLETEC.UAD.DataModels
{
    [ComVisible(false)]
    public class TagValidProcess : ITagValidProcess
    {
        /// <summary>
        /// The default rule has condition None, so both IsValid overloads return true for any data.
        /// </summary>
        public TagValidProcess()
        {
            WhenTagname = string.Empty;
            Condition = TagValidProcessCondition.None;
            Pattern = string.Empty;
        }

        /// <summary>
        /// A null or empty tag name throws ArgumentException, and a null pattern is stored as
        /// empty.
        /// </summary>
        public TagValidProcess(string whenTagname, TagValidProcessCondition condition, string pattern)
        {
            if (string.IsNullOrEmpty(whenTagname))
                throw new ArgumentException("Invalid tag name supplied. Tag name must not be null or empty.", "whenTagname");

            WhenTagname = whenTagname;
            Condition = condition;
            Pattern = string.IsNullOrEmpty(pattern) ? string.Empty : pattern;
        }

        public string WhenTagname { 
            get;
            private set;
        }

        public TagValidProcessCondition Condition
        {
            get;
            private set;
        }

        public string Pattern
        {
            get;
            private set;
        }

        public bool IsValid(IReportDataSource dataSource, TagItem parentTagItem)
        {
            // Missing tag data is treated as an empty string, so Blank is true and NotBlank
            // false for absent tags.
            return IsValid(dataSource.ReadTagData(parentTagItem.ProcessTagPathReplacables(WhenTagname)) ?? string.Empty);
        }

        /// <summary>
        /// Null and empty data both count as blank. Any value outside the five handled conditions
        /// throws NotImplementedException.
        /// </summary>
        public bool IsValid(string data)
        {
            switch (Condition)
            {
                // TagValidProcessCondition.None
                case TagValidProcessCondition.None:
                    return true;

                // TagValidProcessCondition.Blank
                case TagValidProcessCondition.Blank:
                    return string.IsNullOrEmpty(data);

                // TagValidProcessCondition.NotBlank
                case TagValidProcessCondition.NotBlank:
                    return ! string.IsNullOrEmpty(data);

                // TagValidProcessCondition.Match
                case TagValidProcessCondition.Match:
                    return DoRegExMatch(data);

                // TagValidProcessCondition.NoMatch
                case TagValidProcessCondition.NoMatch:
                    return ! DoRegExMatch(data);
            }

            // Tell caller we do not know how to handle condition.
            throw new NotImplementedException(string.Format("Specified TagValidProcessCondition ({0}) is not implemented!", Condition));
        }

        /// <summary>
        /// The pattern is compiled on each call, case-insensitive and multiline, so ^ and $ also
        /// match at line breaks. An empty pattern matches any data, so Match then returns true and
        /// NoMatch false.
        /// </summary>
        private bool DoRegExMatch(string data)
        {
            var currentTagRegEx = new Regex(Pattern, RegexOptions.IgnoreCase | RegexOptions.Multiline);
            var dataMatch = currentTagRegEx.Match(data);

            return dataMatch.Success;
        }
    }
}
