namespace NORLETEC.MISMOTranslator.Components.Adaptors.Options
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Enumerates the options available for altering text case before being written to the RapidXML file.
    /// </summary>
    [Guid("362A60D4-7661-4DD8-A025-FB6E04F01741")]
    [ComVisible(true)]
    public enum TextCaseFormat
    {
        /// <summary>
        /// No changes made to the text.
        /// </summary>
        NoChange = 0,

        /// <summary>
        /// Modify the text to all lowercase.
        /// </summary>
        Lowercase = 1,

        /// <summary>
        /// Modify the text to all uppercase.
        /// </summary>
        Uppercase = 2,

        /// <summary>
        /// Modify the text to capital case.
        /// </summary>
        CapitalCase = 3,

        /// <summary>
        /// For short text strings (up to 5 characters) set to uppercase.
        /// For longer strings, modify the text to capital case.
        /// </summary>
        MixedCase = 4
    }
}
