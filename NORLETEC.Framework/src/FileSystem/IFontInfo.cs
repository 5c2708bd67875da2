using NORLETEC.Framework.InteropServices;

namespace NORLETEC.Framework.FileSystem
{
    /// <summary>
    /// One entry of a report's font table.
    /// </summary>
    public class ReportFontInfo
    {
        public LOGFONT LogFont;
        public System.Drawing.Color Color;
        public int ReferenceCount;
    }

    /// <summary>
    /// A report's font table and its addendum font.
    /// </summary>
    public interface IFontInfo
    {
        ReportFontInfo this[int index] { get; }
        void Add(ReportFontInfo fontInfo);
        ReportFontInfo AddendumFont { get; }
    }
}
