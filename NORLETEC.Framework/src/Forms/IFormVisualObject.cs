using System;

namespace NORLETEC.Framework.Forms
{
	using System.Drawing;

	using NORLETEC.Framework.Forms.Collections;

	/// <summary>
	/// Represents an objects that is part of a <see cref="IForm"/>
	/// </summary>
	public interface IFormVisualObject : IFormObject
	{
		/// <summary>
		/// Gets or sets banner rect.
		/// </summary>
		/// <value></value>
		Rectangle BannerRect
		{
			// BannerRect and AreaRect are the full areas; the Visible versions hold the parts that
			// are shown.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets area rect.
		/// </summary>
		/// <value></value>
		Rectangle AreaRect
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets area width.
		/// </summary>
		/// <value></value>
		Int32 AreaWidth
		{
			get;
			set;
		}

		Rectangle VisibleAreaRect
		{
			get;
			set;
		}

		Rectangle VisibleBannerRect
		{
			get;
			set;
		}

		/// <summary>
		/// The point the object is positioned from.
		/// </summary>
		Point Anchor
		{
			get;
			set;
		}

		/// <summary>
		/// An array of collections rather than one list, so an object can hold several print
		/// scripts.
		/// </summary>
		FormFunctionCollection[] FormFunctions { get; }
	}
}
