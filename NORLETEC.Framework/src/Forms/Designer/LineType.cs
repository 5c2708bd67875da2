namespace NORLETEC.Framework.Forms.Designer {
	/// <summary>
	/// Enumerates line types.
	/// </summary>
	public enum LineType : int {
		/// <summary>
		/// Solid line.
		/// </summary>
		Solid = 1,

		/// <summary>
		/// Dotted line.
		/// </summary>
		Dotted = 2,
	}
}
