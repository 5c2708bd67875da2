/*
 * Reads parts of a FieldFormat bit set: one method extracts the rounding bits as a number, and
 * each other method tests that all bits of one flag are set.
 */
namespace NORLETEC.Framework {

    /// <summary>
    /// Provides various extension methods for the field format type.
    /// </summary>
    public static class FieldFormatExtensinos {

        /// <summary>
        /// No shift is applied, so the returned number is the masked bits as they sit in the value.
        /// </summary>
        public static int Rounding(this FieldFormat format) {
            return (int)(format & FieldFormat.RoundingMask);
        }

        public static bool IsRoundingNegative(this FieldFormat format) { 
            return FieldFormat.RoundNegative == (FieldFormat.RoundNegative & format);  
        }

        public static bool IsDollar(this FieldFormat format) {
            return FieldFormat.DollarSigns == (FieldFormat.DollarSigns & format);
        }

        public static bool IsCommas(this FieldFormat format) {
            return FieldFormat.Commas == (FieldFormat.Commas & format);
        }

        /// <summary>
        /// Each justification flag is tested on its own, so one value can report more than one
        /// alignment.
        /// </summary>
        public static bool IsLeftJustified(this FieldFormat format) {
            return FieldFormat.LeftJustified == (FieldFormat.LeftJustified & format);
        }

        public static bool IsRightJustified(this FieldFormat format) {
            return FieldFormat.RightJustified == (FieldFormat.RightJustified & format);
        }

        public static bool IsCentered(this FieldFormat format) {
            return FieldFormat.Centered == (FieldFormat.Centered & format);
        }
    }
}
