namespace NORLETEC.Framework.GuidanceManager.Model {
	/// <summary>
	/// Enumerates depths to which a form can be examined.
	/// </summary>
	public enum DrillDepth {
		/// <summary>
		/// The order runs from coarse to fine: Section, Subsection, then Tag.
		/// </summary>
		Section,
		Subsection,
		Tag
	}
}
