/*
 * Three managed mirrors of the GDI LOGFONT structure: a 16-bit layout with explicit offsets, its
 * face name held as a separate struct, and a sequential 32-bit layout with an inline ANSI face
 * name. Canvas SetFontEx and DrawBannerEx take the 32-bit LOGFONT.
 */
using System.Runtime.InteropServices;

namespace NORLETEC.Framework.InteropServices {
    [ComVisible(false)]
    [StructLayout(LayoutKind.Explicit)]
    public struct LOGFONT16 {
        /// <summary>
        /// The offsets pack the fields: five shorts fill bytes 0 to 9 and eight single bytes fill
        /// 10 to 17, giving 18 bytes with no padding.
        /// </summary>
        [FieldOffset(0)] public short lfHeight;
        [FieldOffset(2)] public short lfWidth;
        [FieldOffset(4)] public short lfEscapement;
        [FieldOffset(6)] public short lfOrientation;
        [FieldOffset(8)] public short lfWeight;
        [FieldOffset(10)] public byte lfItalic;
        [FieldOffset(11)] public byte lfUnderline;
        [FieldOffset(12)] public byte lfStrikeOut;
        [FieldOffset(13)] public byte lfCharSet;
        [FieldOffset(14)] public byte lfOutPrecision;
        [FieldOffset(15)] public byte lfClipPrecision;
        [FieldOffset(16)] public byte lfQuality;
        [FieldOffset(17)] public byte lfPitchAndFamily;
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Explicit)]
    public struct LOGFONT16Name {
        public const int LF_FACESIZE = 32;

        /// <summary>
        /// ByValTStr with SizeConst 32 marshals a fixed 32-char ANSI buffer, so at most 31
        /// characters survive plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
        [FieldOffset(0)]
        public string lfFaceName;
    }

    [ComVisible(false)]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct LOGFONT {
        /// <summary>
        /// With sequential layout the five ints take bytes 0 to 19 and the eight bytes take 20 to
        /// 27, and the 32-byte name then brings the total to 60 bytes.
        /// </summary>
        public const int LF_FACESIZE = 32;
        public int lfHeight;
        public int lfWidth;
        public int lfEscapement;
        public int lfOrientation;
        public int lfWeight;
        public byte lfItalic;
        public byte lfUnderline;
        public byte lfStrikeOut;
        public byte lfCharSet;
        public byte lfOutPrecision;
        public byte lfClipPrecision;
        public byte lfQuality;
        public byte lfPitchAndFamily;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = LF_FACESIZE)]
        public string lfFaceName;
    }
}
