namespace NORLETEC.Framework
{
	using System;

	/// <summary>
	/// The kind of a form field. The low word is stored in a tag's Flags, the high word in FlagsEx.
	/// The kind bits (Text, Numeric, Checkbox, ...) stand in every value of that kind.
	/// </summary>
	[Flags]
	public enum FieldFlags : int
	{
		Text = 0x00000001,
		Numeric = 0x00000002,
		Checkbox = 0x00000004,
		Addendum = 0x00000010,
		AddendumBeginning = 0x00000020,
		AddendumEnding = 0x00000040,
		Signature = 0x00000080,
		TableOfContents = 0x00000100,
		// The redirector bits that a tag's Flags carry (see TagInfo): image 0x1000, drawing
		// 0x4000, map 0x8000.
		Image = 0x00001000,
		Drawing = 0x00004000,
		Map = 0x00008000,

		// Readonly variants carry 0x0800.
		TextReadonly = Text | 0x0800,
		NumericReadonly = Numeric | 0x0800,
		ImageReadonly = Image | 0x0800,
		MapReadonly = Map | 0x0800,
		DrawingReadonly = Drawing | 0x0800,

		// Who fills the field: 0x00010000 cost approach, 0x00020000 comparables, 0x00040000
		// appraiser, 0x00080000 supervisor, 0x00100000 reviewer.
		NumericCostApproach = Numeric | 0x00010000,
		NumericComparables = Numeric | 0x00020000,
		TextAppraiser = Text | 0x00040000,
		TextSupervisor = Text | 0x00080000,
		TextReviewer = Text | 0x00100000,

		// Image fields that take their picture from the comparables' image store.
		UseImage = Image | 0x00200000,
		UseImageUpper = Image | 0x00400000,

		// Checkbox groups: 0x01000000 start, 0x02000000 middle, 0x04000000 end, 0x08000000
		// single; 0x10000000 radio, 0x20000000 circle, 0x40000000 x-box.
		CheckboxStart = Checkbox | 0x01000000,
		CheckboxMiddle = Checkbox | 0x02000000,
		CheckboxEnd = Checkbox | 0x04000000,
		CheckboxSingle = Checkbox | 0x08000000,
		CheckboxReadonlyStart = CheckboxStart | 0x0800,
		CheckboxReadonlyMiddle = CheckboxMiddle | 0x0800,
		CheckboxReadonlyEnd = CheckboxEnd | 0x0800,
		CheckboxReadonlySingle = CheckboxSingle | 0x0800,
		RadioCheckboxStart = CheckboxStart | 0x10000000,
		RadioCheckboxMiddle = CheckboxMiddle | 0x10000000,
		RadioCheckboxEnd = CheckboxEnd | 0x10000000,
		RadioCheckboxSingle = CheckboxSingle | 0x10000000,
		RadioCheckboxReadonlyStart = RadioCheckboxStart | 0x0800,
		RadioCheckboxReadonlyMiddle = RadioCheckboxMiddle | 0x0800,
		RadioCheckboxReadonlyEnd = RadioCheckboxEnd | 0x0800,
		CircleCheckboxStart = CheckboxStart | 0x20000000,
		CircleCheckboxMiddle = CheckboxMiddle | 0x20000000,
		CircleCheckboxEnd = CheckboxEnd | 0x20000000,
		CircleCheckboxReadonlyStart = CircleCheckboxStart | 0x0800,
		CircleCheckboxReadonlyMiddle = CircleCheckboxMiddle | 0x0800,
		CircleCheckboxReadonlyEnd = CircleCheckboxEnd | 0x0800,
		CheckboxXboxStart = CheckboxStart | 0x40000000,
		CheckboxXboxMiddle = CheckboxMiddle | 0x40000000,
		CheckboxXboxEnd = CheckboxEnd | 0x40000000,
		CheckboxXboxSingle = CheckboxSingle | 0x40000000,
		CheckboxXboxReadonlyStart = CheckboxXboxStart | 0x0800,
		CheckboxXboxReadonlyMiddle = CheckboxXboxMiddle | 0x0800,
		CheckboxXboxReadonlyEnd = CheckboxXboxEnd | 0x0800,
		CheckboxXboxReadonlySingle = CheckboxXboxSingle | 0x0800,
		CheckboxAppraiserStart = CheckboxStart | 0x00040000,
		CheckboxAppraiserMiddle = CheckboxMiddle | 0x00040000,
		CheckboxAppraiserEnd = CheckboxEnd | 0x00040000,
		CheckboxAppraiserSingle = CheckboxSingle | 0x00040000,
		CheckboxSupervisorStart = CheckboxStart | 0x00080000,
		CheckboxSupervisorMiddle = CheckboxMiddle | 0x00080000,
		CheckboxSupervisorEnd = CheckboxEnd | 0x00080000,
		CheckboxSupervisorSingle = CheckboxSingle | 0x00080000,
		CheckboxReviewerStart = CheckboxStart | 0x00100000,
		CheckboxReviewerMiddle = CheckboxMiddle | 0x00100000,
		CheckboxReviewerEnd = CheckboxEnd | 0x00100000,
	}

	/// <summary>
	/// How a field's value is formatted. The low word is stored in a tag's Format, the high word
	/// in FormatEx.
	/// </summary>
	[Flags]
	public enum FieldFormat : int
	{
		// The number of decimal places to round to.
		RoundingMask = 0x0000000F,
		RoundNegative = 0x00000010,
		Commas = 0x00000020,
		DollarSigns = 0x00000040,
		LeftJustified = 0x00001000,
		RightJustified = 0x00002000,
		Centered = 0x00004000,
		EnableUserAssist = 0x00010000,
	}
}
