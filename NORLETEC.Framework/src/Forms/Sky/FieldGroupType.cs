/*
 * Field grouping kinds, mostly checkbox variants, numbered from None = 0 upward.
 */
namespace NORLETEC.Framework.Forms.Sky {
	public enum FieldGroupType : int {
		None,
		Checkbox,
		RadioCheckbox,
		CircleCheckbox,
		CheckboxAppraiser,
		CheckboxSupervisor,
		CheckboxReviewer,
		CheckboxXbox
	}
}
