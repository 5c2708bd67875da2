namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates font inversion (ie text background coloring).
	/// </summary>
	public enum InversionType : int
	{
		/// <summary>
		/// Inverse is 100 rather than 1, so treat this as a value to match, not a boolean.
		/// </summary>
		Normal = 0,
		Inverse = 100,
	}
}
