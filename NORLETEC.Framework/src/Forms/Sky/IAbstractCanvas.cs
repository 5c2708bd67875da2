/*
 * Abstract drawing surface whose methods match the form print script operations in FormFunctionId,
 * from cursor jumps and margins through font selection to text, banner, line, box, shade and field
 * drawing. Begin receives the page and a viewport origin, while End takes no arguments.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using NORLETEC.Framework.Forms.Designer;
	using NORLETEC.Framework.InteropServices;

	public interface IAbstractCanvas
	{
		void Begin(IPage page, int viewPortOrgX, int viewPortOrgY);
		void End();
		void SetHMI(int value);
		void SetVMI(int value);
		void Jump(int x, int y);
		void JumpH(int x);
		void JumpV(int y);
		void SetLMargin(int value);
		/// <summary>
		/// Relative moves and SetAbs take short values, while Jump, JumpH and JumpV take int
		/// values.
		/// </summary>
		void SetHRel(short value);
		void SetVRel(short value);
		void SetCR();
		void SetLF();
		void SetCRLF();
		void SetAbs(short x, short y);
		void SetCharSpacing(int value);
		void AbsCharSpacing(int value);
		/// <summary>
		/// There are three ways to set the font: by a numbered FontType, by name with pitch, warp
		/// and style, or by a full LOGFONT.
		/// </summary>
		void SetFont(FontType iFontNumber, OrientationType iOrientation);
		void SetFont2(string fontName, int pitch, FontWarp fontWarp, FontStyle fontStyle, OrientationType orientation);
		void SetFontEx(LOGFONT logfont);
		/// <summary>
		/// Only DrawBanner takes a font number, DrawBannerEx takes a LOGFONT, and DrawBanner2 takes
		/// no font argument.
		/// </summary>
		void DrawBanner(BannerType type, int font, int length, int height, string text, JustifyType justify, InversionType inverse);
		void DrawBanner2(BannerType value, int length, int height, string text, JustifyType justify, InversionType inversion);
		void DrawBannerEx(BannerType value, LOGFONT logfont, int length, int height, string text, JustifyType justify, InversionType inversion);
		void DrawText(string text);
		void DrawHLine(int length, int width, LineType lineType);
		void DrawVLine(int length, int width, LineType lineType);
		void DrawBox(BoxType boxType);
		void DrawShade(int height, int width, int shading);
		void DrawLineBox(int height, int width, int lineWidth);
		void DrawField(IField field);
	}
}
