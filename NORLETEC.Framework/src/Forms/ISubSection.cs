namespace NORLETEC.Framework.Forms
{
	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents a report form subsection.
	/// </summary>
	public interface ISubSection : IFormVisualObject, IFormObject
	{
		/// <summary>
		/// Gets the parent section.
		/// </summary>
		/// <value>The parent section.</value>
		ISection ParentSection
		{
			// Read-only back-reference set when the subsection loads.
			get;
		}

		/// <summary>
		/// Gets a value indicating whether this instance has comparables.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has comparables; otherwise, <c>false</c>.
		/// </value>
		bool HasComparables
		{
			get;
		}

		/// <summary>
		/// Gets a value indicating whether this instance has images.
		/// </summary>
		/// <value>
		/// 	<c>true</c> if this instance has images; otherwise, <c>false</c>.
		/// </value>
		bool HasImages
		{
			get;
		}

		/// <summary>
		/// Gets the type of the group.
		/// </summary>
		/// <value>The type of the group.</value>
		FormGroup GroupType
		{
			// GroupType and GroupIndex place this subsection within a repeating form group.
			get;
		}

		/// <summary>
		/// Gets the index of the group.
		/// </summary>
		/// <value>The index of the group.</value>
		int GroupIndex
		{
			get;
		}

		/// <summary>
		/// The path comparables are stored under; it applies when HasComparables is true.
		/// </summary>
		string ComparablePath
		{
			get;
		}
	}
}
