namespace NORLETEC.Framework.Forms
{
	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents a report form page.
	/// </summary>
	public interface IPage : IFormVisualObject, IFormObject
	{
		/// <summary>
		/// Gets the parent form.
		/// </summary>
		/// <value>The parent form.</value>
		IForm ParentForm
		{
			// Read-only; a page always belongs to the form it was loaded with.
			get;
		}

		/// <summary>
		/// Gets or sets the type of the page.
		/// </summary>
		/// <value>The type of the page.</value>
		short PageType
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the VMI.
		/// </summary>
		/// <value>The VMI.</value>
		int VMI
		{
			// VMI and HMI are the vertical and horizontal motion units the print script steps by;
			// DPI relates them to physical size.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the HMI.
		/// </summary>
		/// <value>The HMI.</value>
		int HMI
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the DPI.
		/// </summary>
		/// <value>The DPI.</value>
		int DPI
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the sections.
		/// </summary>
		/// <value>The sections.</value>
		SectionCollection Sections { get; }

		/// <summary>
		/// Gets the <see cref="NORLETEC.Framework.Forms.ISection"/> at the specified section.
		/// </summary>
		ISection this[int section]
		{
			// Zero-based index into Sections.
			get;
		}

		/// <summary>
		/// pageIndex is this page's position in the form being written; returns whether it was
		/// saved.
		/// </summary>
		bool Save(System.IO.BinaryWriter writer, int pageIndex);
	}
}
