namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates justification methods.
	/// </summary>
	public enum JustifyType : int
	{
		/// <summary>
		/// Zero is centering, so an unset JustifyType centers text; Justify uses 32767, the largest
		/// short.
		/// </summary>
		Centerer = 0,
		Justify = 32767,
		Right = -1,
		Left = 1,
	}
}
