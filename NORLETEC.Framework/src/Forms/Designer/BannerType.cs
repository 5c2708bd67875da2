/*
 * Banner placements: the sign gives direction, positive horizontal and negative vertical, and the
 * magnitude picks center, bottom or top.
 */
namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates banner types.
	/// </summary>
	public enum BannerType : int
	{
		HorizontalCenter = 1,
		HorizontalBottom = 2,
		HorizontalTop = 3,
		VerticalCenter = -1,
		VerticalBottom = -2,
		VerticalTop = -3,
	}
}
