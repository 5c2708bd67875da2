/*
 * Changes the letter case of imported text according to a TextCaseFormat option. FormatCase is the
 * only public entry point: NoChange returns the input as given, Lowercase and Uppercase use
 * invariant-culture conversion, and CapitalCase and MixedCase go to private helpers that walk the
 * string one character at a time. Both helpers return strings shorter than three characters
 * unchanged, so "ab" stays "ab" even under CapitalCase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NORLETEC.MISMOTranslator.Components.Adaptors.Options;

namespace NORLETEC.MISMOTranslator.Components.Adaptors.Extensions
{
    public static class StringExtensions
    {
        public static string FormatCase(this string text, TextCaseFormat textCaseFormat)
        {
            // NoChange returns the input untouched, including null; every other format dereferences
            // text and throws on null.
            if (textCaseFormat == TextCaseFormat.NoChange)
            {
                return text;
            }
            if (textCaseFormat == TextCaseFormat.Lowercase)
            {
                text = text.ToLowerInvariant();
            }
            else if (textCaseFormat == TextCaseFormat.Uppercase)
            {
                text = text.ToUpperInvariant();
            }
            else if (textCaseFormat == TextCaseFormat.CapitalCase)
            {
                text = ToCapitalCase(text);
            }
            else if (textCaseFormat == TextCaseFormat.MixedCase)
            {
                text = ToMixedCase(text);
            }
            return text;
        }

        /// <summary>
        /// Sentence-style casing: the first letter is uppercased and everything after it is
        /// lowercased, until capitalization is turned back on. It is turned back on by a space that
        /// follows a period, or by any character that follows a digit, and the next letter is then
        /// uppercased. Non-letters never use up the pending capital. For example, "ab 12 cd"
        /// becomes "Ab 12 Cd": the '2' and the space both follow a digit, so 'c' is uppercased.
        /// </summary>
        private static string ToMixedCase(string text)
        {
            if (text.Length < 3)
            {
                return text;
            }
            bool doUpperCase = true;
            char previous = ' ';
            string newText = string.Empty;
            foreach (char newChar in text)
            {
                if (doUpperCase && char.IsLetter(newChar))
                {
                    newText += char.ToUpperInvariant(newChar);
                    doUpperCase = false;
                }
                else if ('.' == previous && (' ' == newChar))
                {
                    doUpperCase = true;
                    newText += char.ToLowerInvariant(newChar);
                }
                else if (char.IsDigit(previous))
                {
                    doUpperCase = true;
                    newText += char.ToLowerInvariant(newChar);
                }
                else
                {
                    newText += char.ToLowerInvariant(newChar);
                }
                previous = newChar;
            }
            return newText;
        }

        private static string ToCapitalCase(string text)
        {
            if (text.Length < 3)
            {
                return text;
            }
            return new string(CharsToTitleCase(text).ToArray());
        }

        /// <summary>
        /// Yields characters lazily, and ToCapitalCase materializes them with ToArray. Only a space
        /// starts a new word, so "o'neil-smith jr" becomes "O'neil-smith Jr". Unlike the rest of
        /// this class, it uses current-culture char.ToUpper and char.ToLower.
        /// </summary>
        private static IEnumerable<char> CharsToTitleCase(string text)
        {
            bool newWord = true;
            foreach (char c in text)
            {
                if (newWord)
                {
                    yield return char.ToUpper(c);
                    newWord = false;
                }
                else
                    yield return char.ToLower(c);
                if (c == ' ')
                    newWord = true;
            }
        }
    }
}
