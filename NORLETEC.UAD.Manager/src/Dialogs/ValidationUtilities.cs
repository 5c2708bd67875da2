using System.Globalization;

namespace NORLETEC.UAD.Manager.Dialogs
{
    internal static class ValidationUtilities
    {
        /// <summary>
        /// True for a whole number above zero written in digits only: no sign, no spaces, no
        /// separators.
        /// </summary>
        public static bool IsValidPositiveInteger(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out value) && value > 0;
        }
    }
}
