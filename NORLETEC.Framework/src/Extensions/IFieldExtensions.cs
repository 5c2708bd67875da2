/*
 * Classifies a form field by testing its Flags, and in one case its Format, against FieldFlags and
 * FieldFormat values. Two kinds of test are used. The bit-mask tests are true when every bit of
 * the named flag is set, so a combined value can match. The equality tests are true only when
 * Flags equals one listed value exactly. The grouping tests and the line-count tests are built on
 * the other checks in this class rather than reading Flags directly.
 */
namespace NORLETEC.Framework.Extensions {
    using System.Linq;
    using Forms;

    /// <summary>
    /// Provides various extension methods for the <see cref="IField"/> interface in the framework.
    /// </summary>
    public static class IFieldExtensions {

        /// <summary>
        /// The Flags value is masked with Text and compared back to Text, so any Flags value that
        /// includes all of Text's bits matches, even with other bits set. The numeric, checkbox,
        /// image and signature tests below work the same way.
        /// </summary>
        public static bool IsText(this IField field) { return FieldFlags.Text == (FieldFlags.Text & field.Flags); }

        public static bool IsNumeric(this IField field) { return FieldFlags.Numeric == (FieldFlags.Numeric & field.Flags); }

        public static bool IsCheckbox(this IField field) { return FieldFlags.Checkbox == (FieldFlags.Checkbox & field.Flags); }

        /// <summary>
        /// True if any one of the three addendum flags is fully present, so a beginning or ending
        /// part counts as an addendum as well.
        /// </summary>
        public static bool IsAddendum(this IField field) { return FieldFlags.Addendum == (FieldFlags.Addendum & field.Flags) || FieldFlags.AddendumBeginning == (FieldFlags.AddendumBeginning & field.Flags) || FieldFlags.AddendumEnding == (FieldFlags.AddendumEnding & field.Flags); }

        public static bool IsImage(this IField field) { return FieldFlags.Image == (FieldFlags.Image & field.Flags); }

        public static bool IsSignature(this IField field) { return FieldFlags.Signature == (FieldFlags.Signature & field.Flags); }

        /// <summary>
        /// Matches either the editable or the readonly map flag.
        /// </summary>
        public static bool IsMap(this IField field) { return FieldFlags.Map == (FieldFlags.Map & field.Flags) || FieldFlags.MapReadonly == (FieldFlags.MapReadonly & field.Flags); }

        /// <summary>
        /// Reads the field's Format, not its Flags, and tests only the EnableUserAssist bit.
        /// </summary>
        public static bool IsUserAssistHightlight(this IField field) { return FieldFormat.EnableUserAssist == (FieldFormat.EnableUserAssist & field.Format); }
        
        /// <summary>
        /// Unlike the mask tests, Flags must equal one of these eight values exactly, so an Xbox
        /// value combined with any extra bit is rejected.
        /// </summary>
        public static bool IsXboxCheckBox(this IField field) {
            return ((field.Flags == FieldFlags.CheckboxXboxMiddle) || (field.Flags == FieldFlags.CheckboxXboxStart) || (field.Flags == FieldFlags.CheckboxXboxEnd) || (field.Flags == FieldFlags.CheckboxXboxSingle) ||
                (field.Flags == FieldFlags.CheckboxXboxReadonlyMiddle) || (field.Flags == FieldFlags.CheckboxXboxReadonlyStart) || (field.Flags == FieldFlags.CheckboxXboxReadonlyEnd) || (field.Flags == FieldFlags.CheckboxXboxReadonlySingle));
        }

        /// <summary>
        /// Only the four non-readonly radio values are listed here. A readonly radio start
        /// therefore still counts for IsGroupStart but not for this test.
        /// </summary>
        public static bool IsRadioCheckBox(this IField field) {
            return ((field.Flags == FieldFlags.RadioCheckboxMiddle) || (field.Flags == FieldFlags.RadioCheckboxStart) || (field.Flags == FieldFlags.RadioCheckboxEnd) || (field.Flags == FieldFlags.RadioCheckboxSingle));
        }

        /// <summary>
        /// Exact match against the eight editable and readonly standard checkbox positions.
        /// </summary>
        public static bool IsStandardCheckBox(this IField field) {
            return ((field.Flags == FieldFlags.CheckboxMiddle) || (field.Flags == FieldFlags.CheckboxStart) || (field.Flags == FieldFlags.CheckboxEnd) || (field.Flags == FieldFlags.CheckboxSingle)
                || (field.Flags == FieldFlags.CheckboxReadonlyMiddle) || (field.Flags == FieldFlags.CheckboxReadonlyStart) || (field.Flags == FieldFlags.CheckboxReadonlyEnd) || (field.Flags == FieldFlags.CheckboxReadonlySingle));
            }

        /// <summary>
        /// Exact match against the four appraiser positions; readonly variants are not included.
        /// </summary>
        public static bool IsAppaiserCheckBox(this IField field) {
            return field.Flags == FieldFlags.CheckboxAppraiserMiddle || field.Flags == FieldFlags.CheckboxAppraiserStart || field.Flags == FieldFlags.CheckboxAppraiserEnd || field.Flags == FieldFlags.CheckboxAppraiserSingle;
        }

        /// <summary>
        /// Exact match against the four supervisor positions, tested by equality like the appraiser
        /// check.
        /// </summary>
        public static bool IsSupervisorCheckBox(this IField field) {
            return field.Flags == FieldFlags.CheckboxSupervisorMiddle || field.Flags == FieldFlags.CheckboxSupervisorStart || field.Flags == FieldFlags.CheckboxSupervisorEnd || field.Flags == FieldFlags.CheckboxSupervisorSingle;
        }

        /// <summary>
        /// A field is a group tag when it is any start, middle or end position of a checkbox
        /// family.
        /// </summary>
        public static bool IsGroupTag(this IField field) { return field.IsGroupStart() || field.IsGroupMiddle() || field.IsGroupEnd(); }

        /// <summary>
        /// True when Flags equals one of the start values across the standard, radio, circle,
        /// appraiser, supervisor, reviewer and Xbox checkbox families.
        /// </summary>
        public static bool IsGroupStart(this IField field) { 
            return FieldFlags.CheckboxStart == field.Flags || 
                   FieldFlags.CheckboxReadonlyStart == field.Flags || 
                   FieldFlags.RadioCheckboxStart == field.Flags || 
                   FieldFlags.RadioCheckboxReadonlyStart == field.Flags || 
                   FieldFlags.CircleCheckboxStart == field.Flags ||
                   FieldFlags.CircleCheckboxReadonlyStart == field.Flags ||
                   FieldFlags.CheckboxAppraiserStart == field.Flags ||
                   FieldFlags.CheckboxSupervisorStart == field.Flags ||
                   FieldFlags.CheckboxReviewerStart == field.Flags ||
                   FieldFlags.CheckboxXboxStart == field.Flags ||
                   FieldFlags.CheckboxXboxReadonlyStart == field.Flags ||
                   FieldFlags.CheckboxAppraiserStart == field.Flags ||
                   FieldFlags.CheckboxSupervisorStart == field.Flags;
        }

        /// <summary>
        /// Same set of families as the start test, matched on their middle values.
        /// </summary>
        public static bool IsGroupMiddle(this IField field) { 
            return FieldFlags.CheckboxMiddle == field.Flags || 
                   FieldFlags.CheckboxReadonlyMiddle == field.Flags || 
                   FieldFlags.RadioCheckboxMiddle == field.Flags ||
                   FieldFlags.RadioCheckboxReadonlyMiddle == field.Flags ||
                   FieldFlags.CircleCheckboxMiddle == field.Flags ||
                   FieldFlags.CircleCheckboxReadonlyMiddle == field.Flags ||
                   FieldFlags.CheckboxAppraiserMiddle == field.Flags ||
                   FieldFlags.CheckboxSupervisorMiddle == field.Flags ||
                   FieldFlags.CheckboxReviewerMiddle == field.Flags ||
                   FieldFlags.CheckboxXboxMiddle == field.Flags ||
                   FieldFlags.CheckboxXboxReadonlyMiddle == field.Flags ||
                   FieldFlags.CheckboxAppraiserMiddle == field.Flags ||
                   FieldFlags.CheckboxSupervisorMiddle == field.Flags;
        }

        /// <summary>
        /// Same set of families again, matched on their end values.
        /// </summary>
        public static bool IsGroupEnd(this IField field) {
            return FieldFlags.CheckboxEnd == field.Flags ||
                   FieldFlags.CheckboxReadonlyEnd == field.Flags ||
                   FieldFlags.RadioCheckboxEnd == field.Flags ||
                   FieldFlags.RadioCheckboxReadonlyEnd == field.Flags ||
                   FieldFlags.CircleCheckboxEnd == field.Flags ||
                   FieldFlags.CircleCheckboxReadonlyEnd == field.Flags ||
                   FieldFlags.CheckboxAppraiserEnd == field.Flags ||
                   FieldFlags.CheckboxSupervisorEnd == field.Flags ||
                   FieldFlags.CheckboxReviewerEnd == field.Flags ||
                   FieldFlags.CheckboxXboxEnd == field.Flags ||
                   FieldFlags.CheckboxXboxReadonlyEnd == field.Flags ||
                   FieldFlags.CheckboxAppraiserEnd == field.Flags ||
                   FieldFlags.CheckboxSupervisorEnd == field.Flags;
        }

        /// <summary>
        /// Exact-equality test over the text, numeric, addendum and role-specific text values. A
        /// Flags value built by combining bits matches only if it equals one of these members.
        /// </summary>
        public static bool IsAnyText(this IField field) { 
            return FieldFlags.Text == field.Flags ||
                   FieldFlags.TextReadonly == field.Flags ||
                   FieldFlags.Numeric == field.Flags ||
                   FieldFlags.NumericReadonly == field.Flags ||
                   FieldFlags.Addendum == field.Flags ||
                   FieldFlags.AddendumBeginning == field.Flags ||
                   FieldFlags.AddendumEnding == field.Flags ||
                   FieldFlags.NumericCostApproach == field.Flags ||
                   FieldFlags.NumericComparables == field.Flags ||
                   FieldFlags.TextAppraiser == field.Flags ||
                   FieldFlags.TextSupervisor == field.Flags ||
                   FieldFlags.TextReviewer == field.Flags;
        }

        /// <summary>
        /// Exact-equality test over the image, drawing, map, signature and table-of-contents
        /// values.
        /// </summary>
        public static bool IsAnyGraphic(this IField field) { 
            return FieldFlags.Image == field.Flags || 
                   FieldFlags.ImageReadonly == field.Flags ||
                   FieldFlags.Drawing == field.Flags ||
                   FieldFlags.DrawingReadonly == field.Flags ||
                   FieldFlags.Map == field.Flags ||
                   FieldFlags.MapReadonly == field.Flags ||
                   FieldFlags.Signature == field.Flags ||
                   FieldFlags.TableOfContents == field.Flags;
        }

        /// <summary>
        /// Counts the field's positions: exactly one counts as single line, so a text field with
        /// zero positions is neither single nor multi line.
        /// </summary>
        public static bool IsAnyTextSingleLine(this IField field) {  return field.IsAnyText() && 1 == field.Positions.Count(); }

        /// <summary>
        /// Two or more positions make the text multi line.
        /// </summary>
        public static bool IsAnyTextMultiLine(this IField field) { return field.IsAnyText() && 1 < field.Positions.Count(); }

    }

}
