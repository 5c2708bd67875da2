using System.Collections.Generic;
namespace NORLETEC.Framework.Forms
{
	using System.Drawing;

	/// <summary>
	/// Represents a single form field.
	/// </summary>
	public interface IField
	{
		/// <summary>
		/// Gets or sets the tag name.
		/// </summary>
		/// <value>The name of the tag.</value>
		string TagName
		{
			// The tag that stores this field's data in the report file.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the field description.
		/// </summary>
		/// <value>The description.</value>
		string Description
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the field flags.
		/// </summary>
		/// <value>The flags.</value>
		FieldFlags Flags
		{
			// Kept as raw FieldFlags, which may combine several options.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the field format.
		/// </summary>
		/// <value>The format.</value>
		FieldFormat Format
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the form index.
		/// </summary>
		/// <value>The index of the form.</value>
		int FormIndex
		{
			// FormIndex, PageIndex, SectionIndex, SubSectionIndex and FieldIndex together locate
			// the field in the form hierarchy, down to its place within the subsection.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the page index.
		/// </summary>
		/// <value>The index of the page.</value>
		int PageIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the section index.
		/// </summary>
		/// <value>The index of the section.</value>
		int SectionIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the index of the sub section.
		/// </summary>
		/// <value>The index of the sub section.</value>
		int SubSectionIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the index of the field.
		/// </summary>
		/// <value>The index of the field.</value>
		int FieldIndex
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the parent form.
		/// </summary>
		/// <value>The parent form.</value>
		IForm ParentForm
		{
			// A back-reference to the owning form; it must match the form whose Fields contain
			// this field.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the physical positions on a form's page where onscreen rectangle
		/// an input can be entered.
		/// </summary>
		/// <value>The positions</value>
		List<Rectangle> Positions
		{
			// A field can have several input rectangles, one per place it shows on the page; an
			// empty list means nothing to click on screen.
			get;
			set;
		}
	}
}
