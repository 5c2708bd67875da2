/*
 * Collects ReportFontInfo entries for lookup by position and keeps a single addendum font apart
 * from them.
 */
using System.Collections.Generic;


namespace NORLETEC.Framework.FileSystem
{
    public class FontInfo : IFontInfo
    {
        private const int AddendumRefCount = -1;

        public ReportFontInfo this[ int index ]
        {
            get { return _fontInfos[ index ]; }
        }

        public void Add( ReportFontInfo fontInfo )
        {
            // Only entries with a positive ReferenceCount are listed. A count of -1 is taken as
            // AddendumFont only while none is set, so later -1 entries, zero counts and other
            // negative counts are dropped.
            if ( 0 < fontInfo.ReferenceCount )
            {
                _fontInfos.Add( fontInfo );
                return;
            }

            // If the referencecount is -1 and the Addendum is null then store off the fontInfo.
            if ( AddendumRefCount == fontInfo.ReferenceCount && null == AddendumFont )
            {
                AddendumFont = fontInfo;
            }
        }

        public ReportFontInfo AddendumFont { get; private set; }
        private IList<ReportFontInfo> _fontInfos = new List<ReportFontInfo>();
    }
}
