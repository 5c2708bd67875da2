/*
 * Records one captured page as an ordered list of drawn elements, along with its area, scale and
 * owning form. Each Add method wraps its arguments in one PageElement subclass and appends it, so
 * Elements keeps the order in which the calls were made. Fields filters that same list down to
 * field elements. Each FieldEle keeps its own copy of the field's tag name, which can be renamed
 * without touching the field.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using System.Collections.Generic;
	using System.Drawing;
	using System.Linq;

	using NORLETEC.Framework.Forms.Designer;
	using NORLETEC.Framework.InteropServices;

	/// <summary>
	/// One captured page: its area and scale, and the elements its print script drew, in order.
	/// </summary>
	public class PageDefinition
	{
		/// <summary>
		/// The list is readonly, so it is never replaced. Elements hands out this same list, so
		/// changes made through it also show up in Fields.
		/// </summary>
		private readonly List<PageElement> _elements = new List<PageElement>();

		public FormDefinition Parent { get; set; }
		public int PageNumber { get; set; }
		public Point Position { get; set; }
		public Size Size { get; set; }
		public int HMI { get; set; }
		public int VMI { get; set; }
		public int DPI { get; set; }

		public IList<PageElement> Elements { get { return _elements; } }

		/// <summary>
		/// OfType runs again on each enumeration, so fields added later appear, and every non-field
		/// element is skipped.
		/// </summary>
		public IEnumerable<FieldEle> Fields { get { return _elements.OfType<FieldEle>(); } }

		public void AddBanner(Point position, BannerType type, LOGFONT font, string text, int charSpacing, int length, int height, JustifyType justify, InversionType inversion)
		{
			_elements.Add(new BannerEle { Position = position, Type = type, Font = font, Text = text, CharSpacing = charSpacing, Length = length, Height = height, Justify = justify, Inversion = inversion });
		}

		public void AddText(Point position, LOGFONT font, string text, int charSpacing)
		{
			_elements.Add(new TextEle { Position = position, Font = font, Text = text, CharSpacing = charSpacing });
		}

		public void AddHLine(Point position, int length, int width, LineType lineType)
		{
			_elements.Add(new LineEle { Position = position, Length = length, Width = width, LineType = lineType });
		}

		public void AddVLine(Point position, int length, int width, LineType lineType)
		{
			// Horizontal and vertical lines are the same LineEle and only IsVertical tells them
			// apart, so a reader must check it to orient Length.
			_elements.Add(new LineEle { Position = position, Length = length, Width = width, LineType = lineType, IsVertical = true });
		}

		public void AddBox(Point position, BoxType boxType)
		{
			_elements.Add(new BoxEle { Position = position, BoxType = boxType });
		}

		public void AddShade(Point position, int width, int height, int shading)
		{
			_elements.Add(new ShadeEle { Position = position, Width = width, Height = height, Shading = shading });
		}

		/// <summary>
		/// Takes height before width, the reverse of AddShade; the initializer sets them by name,
		/// so each still lands in the matching property.
		/// </summary>
		public void AddLineBox(Point position, int height, int width, int lineWidth)
		{
			_elements.Add(new LineBoxEle { Position = position, Height = height, Width = width, LineWidth = lineWidth });
		}

		public void AddField(IField field)
		{
			_elements.Add(new FieldEle(field));
		}
	}

	/// <summary>An element drawn at a position of the page.</summary>
	public abstract class PageElement
	{
		public Point Position { get; set; }
	}

	public class BannerEle : PageElement
	{
		public BannerType Type { get; set; }
		public LOGFONT Font { get; set; }
		public string Text { get; set; }
		public int CharSpacing { get; set; }
		public int Length { get; set; }
		public int Height { get; set; }
		public JustifyType Justify { get; set; }
		public InversionType Inversion { get; set; }
	}

	public class TextEle : PageElement
	{
		public LOGFONT Font { get; set; }
		public string Text { get; set; }
		public int CharSpacing { get; set; }
	}

	public class LineEle : PageElement
	{
		public int Length { get; set; }
		public int Width { get; set; }
		public LineType LineType { get; set; }
		public bool IsVertical { get; set; }
	}

	public class BoxEle : PageElement
	{
		public BoxType BoxType { get; set; }
	}

	public class ShadeEle : PageElement
	{
		public int Width { get; set; }
		public int Height { get; set; }
		public int Shading { get; set; }
	}

	public class LineBoxEle : PageElement
	{
		public int Height { get; set; }
		public int Width { get; set; }
		public int LineWidth { get; set; }
	}

	/// <summary>A field of the page; its tag name can be changed for a replicated form.</summary>
	public class FieldEle : PageElement
	{
		public FieldEle(IField field)
		{
			Field = field;
			// The tag name is copied once, so renaming this element later leaves field.TagName
			// unchanged. A null field throws here.
			TagName = field.TagName;
		}

		public IField Field { get; private set; }
		public string TagName { get; set; }
	}
}
