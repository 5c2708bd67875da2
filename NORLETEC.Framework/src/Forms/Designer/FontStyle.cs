namespace NORLETEC.Framework.Forms.Designer
{
	/// <summary>
	/// Enumerates font styles.
	/// </summary>
	public enum FontStyle : int
	{
		/// <summary>
		/// Normal.
		/// </summary>
		styleNormal = 0,

		/// <summary>
		/// Bold.
		/// </summary>
		styleBold = 0x0001,

		/// <summary>
		/// Italic.
		/// </summary>
		styleItalic = 0x0002,

		/// <summary>
		/// Underlined.
		/// </summary>
		styleUnderline = 0x0004,

		/// <summary>
		/// Strikeout.
		/// </summary>
		styleStikeOut = 0x0008,
	}
}
