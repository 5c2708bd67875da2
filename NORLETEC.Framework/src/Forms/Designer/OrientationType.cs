namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates orientation types.
	/// </summary>
	public enum OrientationType : int
	{
		/// <summary>
		/// A landscape orientation (ie. sideways).
		/// </summary>
		Landscape = 900,
		
		/// <summary>
		/// A portrait orientation (ie. upright).
		/// </summary>
		Portrait = 0,
	}
}
