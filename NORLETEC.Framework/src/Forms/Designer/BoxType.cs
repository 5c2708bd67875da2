/*
 * Box and radio button shapes are numbered upward from OpenRight = 1, so no member has the value
 * zero.
 */
namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates box types.
	/// </summary>
	public enum BoxType : int
	{
		OpenRight = 1,
		OpenLeft,
		Rounded,
		SmallSquare,
		LargeSquare,
		LargeSquareLite,
		SquareFoot,
		RadioButtonThin,
		RadioButtonMedium,
		RadioButtonThick,
	}
}
