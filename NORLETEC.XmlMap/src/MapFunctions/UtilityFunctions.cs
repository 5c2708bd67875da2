/*
 * String helpers for map functions: one fills a template from regex captures, one reformats a
 * parsed date, and one strips a number string down to its integer part. Each method takes strings
 * and returns a string. RegExFormat traces and rethrows any failure. FormatDateTime traces a
 * failure and returns an empty string instead.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;

namespace NORLETEC.XmlMap.MapFunctions
{
    public class UtilityFunctions
    {
        /// <summary>
        /// Each group other than the whole match ("0") that captured something replaces every
        /// "{name}" in outputFormat with its first capture. For example, pattern
        /// (?&lt;a&gt;\d+)-(?&lt;b&gt;\d+) on "12-34" with format "{b}:{a}" gives "34:12".
        /// </summary>
        public String RegExFormat(String data, String regularExpression, String outputFormat)
        {
            var result = String.Empty;
            String toFormat = outputFormat;

            try
            {
                // IgnorePatternWhitespace makes unescaped spaces in the pattern insignificant, so
                // a literal space in the pattern must be escaped.
                var regex = new Regex(regularExpression, RegexOptions.IgnorePatternWhitespace);
                var match = regex.Match(data);
                var names = regex.GetGroupNames();
                foreach (var name in names)
                {
                    if(match.Groups[name].Captures.Count != 0
                        && !name.Equals("0"))
                    {
                        var value = match.Groups[name].Captures[0].Value;
                        toFormat = toFormat.Replace("{" + name + "}", value);
                    }
                }

                // An unchanged template means no placeholder was filled, so an empty string is
                // returned rather than the raw template.
                if (!toFormat.Equals(outputFormat))
                {
                    result = toFormat;
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e);
                throw;
            }

            return result;
        }

        public String FormatDateTime(String dateTime, String dateTimeFormat)
        {
            var result = String.Empty;

            try
            {
                DateTime realDate;
                // Input that does not parse gives an empty string. The catch covers format strings
                // that ToString rejects.
                if (DateTime.TryParse(dateTime, out realDate))
                {
                    result = realDate.ToString(dateTimeFormat);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                result = String.Empty;
            }

            return result;
        }

        /// <summary>
        /// Only a "true" string, in any case, turns on forced trimming. Anything else, null
        /// included, leaves it off. For example, "+1,234.00" loses the plus sign and the comma, and
        /// its fraction "00" parses to 0, so it becomes "1234". "12.5" stays "12.5" unless trimming
        /// is forced, in which case it becomes "12".
        /// </summary>
        public String TrimToWholeNumber(String data, string trimNonZeroDecimal)
        {
            bool trim;
            if(!bool.TryParse(trimNonZeroDecimal, out trim)) { trim = false; }

            // trim whitespace from start and end of string
            data = data.Trim();

            // remove leading and trailing plus signs as well
            if(data.StartsWith("+"))
            {
                data = data.Substring(1).Trim();
            }

            // remove any commas placed in the number (thousands separator (it is a number, right?...)
            data = data.Replace(",", String.Empty).Trim();

            // only trim decimal portions
            // remember, we want INTEGERS
            var index = data.IndexOf(".");
            if (-1 != index)
            {
                double decimalValue;
                var indexedDecimal = data.Substring(index + 1);
                // A fraction that does not parse is set to -1, so it is kept unless trimming is
                // forced.
                if(!double.TryParse(indexedDecimal, out decimalValue))
                {
                    decimalValue = -1;
                }

                if (decimalValue.Equals(0) || trim)
                {
                    data = data.Substring(0, index).Trim();
                }
            }

            return data.Trim();
        }
    }
}
