namespace NORLETEC.Framework.Forms.Sky
{
    using System.Text.RegularExpressions;

    using Designer;
    using Framework.InteropServices;

    /// <summary>
    /// The stock print fonts, one for each FontType. A FontType name gives the face (HLV the
    /// NORLETEC Sans faces, ARIAL_ Arial, TIM Times New Roman, ELITE and VSM Courier New), the size
    /// in points and then the styles: B bold, I italic. Heights are in 300 DPI units.
    /// </summary>
    public class GlobalFontTable
    {
        public static readonly GlobalFontTable Instance = new GlobalFontTable();

        private GlobalFontTable()
        {
        }

        public LOGFONT this[int fontNumber]
        {
            get
            {
                Match match = Regex.Match( ( (FontType)fontNumber ).ToString(), @"^(ARIAL_)?([A-Z]+?)(\d+)([A-Z]*)" );
                string styles = match.Groups[4].Value;
                bool isBold = styles.Contains( "B" );

                string face = "Courier New";
                if ( match.Groups[1].Success )
                    face = "Arial";
                else if ( "HLV" == match.Groups[2].Value )
                    face = isBold ? "NORLETEC Sans Bold" : "NORLETEC Sans Narrow";
                else if ( "TIM" == match.Groups[2].Value )
                    face = "Times New Roman";

                return Create( -(int)( int.Parse( match.Groups[3].Value ) / 0.24 + 0.5 ), isBold ? 700 : 400, (byte)( styles.Contains( "I" ) ? 1 : 0 ), face );
            }
        }

        public static LOGFONT Create( int height, int weight, byte isItalic, string fontName )
        {
            return new LOGFONT { lfHeight = height, lfWeight = weight, lfItalic = isItalic, lfFaceName = fontName };
        }
    }
}
