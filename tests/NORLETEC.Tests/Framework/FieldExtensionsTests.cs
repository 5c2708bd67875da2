/*
 * Checks the FieldFlags and FieldFormat extension methods. Kind tests look for one kind bit and
 * accept every variant carrying it, while checkbox tests need an exact flag value. Group-position
 * tests cover start, middle and end. The text and graphic checks also count a field's positions,
 * and the format checks cover rounding, negative rounding, dollar, commas, justification and user
 * assist.
 */
using System.Drawing;
using NORLETEC.Framework;
using NORLETEC.Framework.Extensions;
using NORLETEC.Framework.Forms;
using Xunit;

namespace NORLETEC.Tests.Framework
{
    public class FieldExtensionsTests
    {
        /// <summary>
        /// Adds one one-unit-high rectangle per requested position, so the positions argument sets
        /// how many lines the field has.
        /// </summary>
        private static IField Field(FieldFlags flags, int positions = 0)
        {
            var field = new NORLETEC.Framework.Forms.Field("T", string.Empty, flags, 0);
            for (int i = 0; i < positions; i++)
                field.Positions.Add(new Rectangle(0, i, 10, 1));
            return field;
        }

        [Fact]
        public void KindTestsMatchTheKindBitInEveryVariant()
        {
            Assert.True(Field(FieldFlags.TextAppraiser).IsText());
            Assert.True(Field(FieldFlags.CheckboxXboxReadonlyEnd).IsCheckbox());
            Assert.True(Field(FieldFlags.MapReadonly).IsMap());
            Assert.True(Field(FieldFlags.AddendumEnding).IsAddendum());
            // Numeric is a kind of its own, so IsText is false for it.
            Assert.False(Field(FieldFlags.Numeric).IsText());
        }

        [Fact]
        public void CheckboxKindsUseExactValues()
        {
            Assert.True(Field(FieldFlags.CheckboxXboxReadonlySingle).IsXboxCheckBox());
            Assert.True(Field(FieldFlags.RadioCheckboxSingle).IsRadioCheckBox());
            // A readonly start variant is not the exact single radio value that IsRadioCheckBox
            // looks for.
            Assert.False(Field(FieldFlags.RadioCheckboxReadonlyStart).IsRadioCheckBox());
            Assert.True(Field(FieldFlags.CheckboxReadonlySingle).IsStandardCheckBox());
            Assert.False(Field(FieldFlags.CheckboxAppraiserStart).IsStandardCheckBox());
            Assert.True(Field(FieldFlags.CheckboxAppraiserSingle).IsAppaiserCheckBox());
            Assert.True(Field(FieldFlags.CheckboxSupervisorEnd).IsSupervisorCheckBox());
            // Adding the Text bits makes the value no longer an exact checkbox value, so
            // IsXboxCheckBox fails.
            Assert.False(Field(FieldFlags.CheckboxXboxStart | FieldFlags.Text).IsXboxCheckBox());
        }

        [Fact]
        public void GroupTagsAreStartMiddleOrEndButNotSingle()
        {
            Assert.True(Field(FieldFlags.CircleCheckboxReadonlyStart).IsGroupStart());
            Assert.True(Field(FieldFlags.CheckboxReviewerMiddle).IsGroupMiddle());
            Assert.True(Field(FieldFlags.RadioCheckboxReadonlyEnd).IsGroupEnd());
            Assert.True(Field(FieldFlags.CheckboxXboxEnd).IsGroupTag());
            // A Single checkbox stands alone, so it counts as no group position.
            Assert.False(Field(FieldFlags.CheckboxSingle).IsGroupTag());
        }

        [Fact]
        public void TextAndGraphicKindsAndLineCounts()
        {
            // One position makes a field single-line, three make it multi-line, and none makes it
            // neither. Numeric fields count as text for these checks.
            Assert.True(Field(FieldFlags.NumericCostApproach, 1).IsAnyTextSingleLine());
            Assert.True(Field(FieldFlags.TextReviewer, 3).IsAnyTextMultiLine());
            Assert.False(Field(FieldFlags.Text, 0).IsAnyTextSingleLine());
            Assert.False(Field(FieldFlags.UseImage).IsAnyText());
            Assert.True(Field(FieldFlags.TableOfContents).IsAnyGraphic());
            // UseImage is neither a text kind nor a graphic kind.
            Assert.False(Field(FieldFlags.UseImage).IsAnyGraphic());
        }

        [Fact]
        public void FormatRoundingAndFlags()
        {
            // The low bits hold the rounding count, 2 here, alongside the flag bits, which
            // Rounding reads back unchanged.
            var format = (FieldFormat)2 | FieldFormat.RoundNegative | FieldFormat.DollarSigns | FieldFormat.RightJustified;

            Assert.Equal(2, format.Rounding());
            Assert.True(format.IsRoundingNegative());
            Assert.True(format.IsDollar());
            Assert.False(format.IsCommas());
            Assert.True(format.IsRightJustified());
            Assert.False(format.IsLeftJustified() || format.IsCentered());
            // The user-assist check reads the field's format, not its flags.
            Assert.True(new NORLETEC.Framework.Forms.Field("T", string.Empty, FieldFlags.Text, FieldFormat.EnableUserAssist).IsUserAssistHightlight());
        }
    }
}
