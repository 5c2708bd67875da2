namespace NORLETEC.Framework.Utilities
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// Turns RTF into its plain text: control words and the font, colour, style and info tables
    /// are dropped, paragraphs and line breaks become new lines, and escaped characters are kept.
    /// </summary>
    public static class RtfStripper
    {
        /// <summary>
        /// Destination words whose whole group is dropped, matched exactly and case-sensitively.
        /// </summary>
        private static readonly HashSet<string> SkippedGroups = new HashSet<string>
        {
            "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "listtable", "listoverridetable", "themedata", "datastore",
        };

        public static string Strip(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith(@"{\rtf", StringComparison.Ordinal))
                return rtf;

            var text = new StringBuilder();
            // Each '{' saves the current skipping flag and each '}' pops it back, so skipping ends
            // at the skipped group's own closing brace; an unmatched '}' turns skipping off.
            var skipStack = new Stack<bool>();
            bool skipping = false;
            int unicodeSkip = 1;
            int pendingSkip = 0;

            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{')
                {
                    skipStack.Push(skipping);
                    // A brace cancels any fallback characters still pending.
                    pendingSkip = 0;
                }
                else if (c == '}')
                {
                    skipping = skipStack.Count > 0 && skipStack.Pop();
                    pendingSkip = 0;
                }
                else if (c == '\\' && i + 1 < rtf.Length)
                {
                    char next = rtf[++i];
                    if (next == '\\' || next == '{' || next == '}')
                    {
                        Append(text, next, skipping, ref pendingSkip);
                    }
                    else if (next == '\'' && i + 2 < rtf.Length)
                    {
                        // \'hh reads the two hex digits as one byte and decodes it with
                        // Encoding.Default; the loop's i++ then moves past the second digit.
                        byte code = byte.Parse(rtf.Substring(i + 1, 2), NumberStyles.HexNumber);
                        Append(text, Encoding.Default.GetString(new[] { code })[0], skipping, ref pendingSkip);
                        i += 2;
                    }
                    else if (next == '*')
                    {
                        // Skipping lasts only until the enclosing group's '}' pops the saved flag.
                        skipping = true;
                    }
                    else if (char.IsLetter(next))
                    {
                        int start = i;
                        while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                        string word = rtf.Substring(start, i - start);
                        int paramStart = i;
                        if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) i++;
                        while (i < rtf.Length && char.IsDigit(rtf[i])) i++;
                        string param = rtf.Substring(paramStart, i - paramStart);
                        // A space ends the control word and belongs to it.
                        if (i >= rtf.Length || rtf[i] != ' ') i--;

                        if (SkippedGroups.Contains(word))
                            skipping = true;
                        else if (word == "par" || word == "line")
                            Append(text, '\n', skipping, ref pendingSkip);
                        else if (word == "tab")
                            Append(text, '\t', skipping, ref pendingSkip);
                        else if (word == "uc" && param.Length > 0)
                            unicodeSkip = int.Parse(param);
                        else if (word == "u" && param.Length > 0)
                        {
                            // The parameter is a signed 16-bit value: -3913 cast through short to
                            // char gives 61623, that is 65536 - 3913.
                            Append(text, (char)(short)int.Parse(param), skipping, ref pendingSkip);
                            pendingSkip = unicodeSkip;
                        }
                    }
                }
                else if (c != '\r' && c != '\n')
                {
                    Append(text, c, skipping, ref pendingSkip);
                }
            }
            // New lines from closing \par words are trimmed.
            return text.ToString().TrimEnd('\n');
        }

        /// <summary>
        /// A pending fallback character is counted down even inside a skipped group.
        /// </summary>
        private static void Append(StringBuilder text, char c, bool skipping, ref int pendingSkip)
        {
            // The characters that stand in for a \u character are left out.
            if (pendingSkip > 0)
                pendingSkip--;
            else if (!skipping)
                text.Append(c);
        }
    }
}
