namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates font warps.
	/// </summary>
	public enum FontWarp : int
	{
		/// <summary>
		/// Symmetric around zero: negative values narrow the font and positive values widen it.
		/// </summary>
		warpVeryCondensed = -2,
		warpCondensed = -1,
		warpNormal = 0,
		warpWide = 1,
		warpVeryWide = 2,
	}
}
