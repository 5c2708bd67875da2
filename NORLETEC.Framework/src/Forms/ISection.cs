namespace NORLETEC.Framework.Forms
{
	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents a report form section.
	/// </summary>
	public interface ISection : IFormVisualObject, IFormObject
	{
		/// <summary>
		/// Gets the parent page.
		/// </summary>
		/// <value>The parent page.</value>
		IPage ParentPage
		{
			// Read-only back-reference set when the section loads.
			get;
		}

		/// <summary>
		/// Gets the sub sections.
		/// </summary>
		/// <value>The sub sections.</value>
		SubSectionCollection SubSections { get; }

		/// <summary>
		/// Gets the <see cref="NORLETEC.Framework.Forms.ISubSection"/> at the specified sub section.
		/// </summary>
		ISubSection this[int subSection]
		{
			// Zero-based index into SubSections.
			get;
		}
	}
}
