/*
 * Declares the gdi32 and user32 entry points used to work with fonts in a device context, and the
 * TEXTMETRIC layout that GetTextMetrics fills. The usual sequence is GetDC, a font from
 * CreateFontIndirect put in place with SelectObject, then GetTextMetrics or GetCharWidth. After
 * that the font is freed with DeleteObject and the context with ReleaseDC. Nothing here enforces
 * that order; each caller must keep it.
 */
namespace NORLETEC.Framework.WinAPI
{
    using System;
    using System.Runtime.InteropServices;

    using NORLETEC.Framework.InteropServices;

    /// <summary>
    /// The gdi32 calls the framework makes.
    /// </summary>
    public static class Gdi32
    {
        /// <summary>
        /// SetLastError lets a caller read the Win32 error through Marshal.GetLastWin32Error when
        /// the returned count of added fonts is zero.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int AddFontResource(string lpszFilename);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateFontIndirect(ref LOGFONT lplf);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern bool GetTextMetrics(IntPtr hdc, out TEXTMETRIC lptm);

        /// <summary>
        /// lpBuffer is unmanaged memory that the caller allocates, with one int per character from
        /// iFirstChar to iLastChar inclusive. For example, 32 through 126 needs 95 ints, which is
        /// 380 bytes.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool GetCharWidth(IntPtr hdc, uint iFirstChar, uint iLastChar, IntPtr lpBuffer);
    }

    /// <summary>
    /// The user32 calls the framework makes.
    /// </summary>
    public static class User32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }

    /// <summary>
    /// The Win32 TEXTMETRIC of the font selected in a device context.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct TEXTMETRIC
    {
        public int tmHeight;
        public int tmAscent;
        public int tmDescent;
        public int tmInternalLeading;
        public int tmExternalLeading;
        public int tmAveCharWidth;
        public int tmMaxCharWidth;
        public int tmWeight;
        public int tmOverhang;
        public int tmDigitizedAspectX;
        public int tmDigitizedAspectY;
        /// <summary>
        /// The character fields are single bytes, which fits the ANSI TEXTMETRIC that
        /// GetTextMetrics binds to under DllImport's default ANSI charset.
        /// </summary>
        public byte tmFirstChar;
        public byte tmLastChar;
        public byte tmDefaultChar;
        public byte tmBreakChar;
        public byte tmItalic;
        public byte tmUnderlined;
        public byte tmStruckOut;
        public byte tmPitchAndFamily;
        public byte tmCharSet;
    }
}
