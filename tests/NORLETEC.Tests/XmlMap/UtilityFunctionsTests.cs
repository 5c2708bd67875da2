/*
 * Checks three UtilityFunctions helpers directly on one shared instance: RegExFormat,
 * FormatDateTime and TrimToWholeNumber. Each Theory pairs a normal input with an edge case, such
 * as no match, an unparsable date or an explicit trim flag.
 */
using NORLETEC.XmlMap.MapFunctions;
using Xunit;

namespace NORLETEC.Tests.XmlMap
{
    public class UtilityFunctionsTests
    {
        private readonly UtilityFunctions _functions = new UtilityFunctions();

        [Theory]
        [InlineData("Springfield, IL 62704", "62704-IL")]
        [InlineData("no address here", "")]
        public void RegExFormatFillsNamedGroupsOrGivesEmpty(string data, string expected)
        {
            // Placeholders such as {zip} are filled from the named groups of the first match, so a
            // city, state and ZIP text gives "62704-IL". Text with no match gives empty rather
            // than the input.
            Assert.Equal(expected, _functions.RegExFormat(data, @"(?<state>[A-Z]{2})\ (?<zip>\d{5})", "{zip}-{state}"));
        }

        [Theory]
        [InlineData("2024-03-05", "yyyyMMdd", "20240305")]
        [InlineData("not a date", "yyyyMMdd", "")]
        public void FormatDateTimeGivesEmptyForUnparsableDates(string date, string format, string expected)
        {
            // Unparsable input gives empty text rather than an exception.
            Assert.Equal(expected, _functions.FormatDateTime(date, format));
        }

        [Theory]
        [InlineData(" +1,234.00 ", null, "1234")]
        [InlineData("12.50", "false", "12.50")]
        [InlineData("12.50", "TRUE", "12")]
        public void TrimToWholeNumberDropsZeroOrForcedDecimals(string data, string trim, string expected)
        {
            // A null trim flag trims spaces, sign and group separators and drops zero decimals.
            // "false" keeps non-zero decimals, and "TRUE" (any case) cuts them, so 12.50 becomes
            // 12.
            Assert.Equal(expected, _functions.TrimToWholeNumber(data, trim));
        }
    }
}
