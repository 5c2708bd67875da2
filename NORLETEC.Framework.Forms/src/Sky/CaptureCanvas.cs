/*
 * Records drawing calls as elements of a PageDefinition instead of painting them, and moves the
 * current position the way the base canvas tracks a print head. Begin must run first, because it
 * creates a new PageDefinition from the page's area and metrics. Each Draw method then adds one
 * element at the current position and, for most element types, advances that position by the
 * element's extent. Reading PageDefinition after a render gives only that page's elements, because
 * the next Begin replaces the object.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    using System;
    using System.Drawing;

    using Designer;
    using Framework.InteropServices;

    public class CaptureCanvas : AbstractCanvas , IElementGeneratorCanvas
    {
        #region Constructors and Destructors

        /// <summary>
        /// Null until Begin runs, so drawing before Begin throws NullReferenceException.
        /// </summary>
        public PageDefinition PageDefinition { get; private set; }

        public override void Begin( IPage page, int viewPortOrgX, int viewPortOrgY )
        {
            base.Begin( page, viewPortOrgX, viewPortOrgY );

            PageDefinition = new PageDefinition
                {
                    Position = new Point( page.AreaRect.X, page.AreaRect.Y ),
                    Size = new Size( page.AreaRect.Width, page.AreaRect.Height ),
                    HMI = page.HMI,
                    VMI = page.VMI,
                    DPI = page.DPI
                };
        }

        #endregion

        /// <summary>
        /// Selects the numbered font in portrait before recording, so the banner and any later text
        /// both use it.
        /// </summary>
        public override void DrawBanner( BannerType type, int font, int length, int height, string text, JustifyType justify, InversionType inverse )
        {
            SetFont( (FontType)font, OrientationType.Portrait );

            PageDefinition.AddBanner( _currentPos, type, _currentLogFont, text, _charSpacing, length, height, justify, inverse );

            // A horizontal banner moves right by its length and down by its height, and any other
            // banner moves left instead; from (100, 200) with length 50 and height 10 this gives
            // (150, 210) or (50, 210).
            if ( type.IsHorizontal() )
            {
                _currentPos = new Point( _currentPos.X + length, _currentPos.Y + height );
            }
            else
            {
                _currentPos = new Point( _currentPos.X - length, _currentPos.Y + height );
            }
        }

        /// <summary>
        /// Takes its font from the given LOGFONT, which also sets the orientation used afterwards.
        /// </summary>
        public override void DrawBannerEx( BannerType type, LOGFONT logfont, int length, int height, string text, JustifyType justify, InversionType inversion )
        {
            SetFontEx( logfont );

            PageDefinition.AddBanner( _currentPos, type, _currentLogFont, text, _charSpacing, length, height, justify, inversion );

            if ( type.IsHorizontal() )
            {
                _currentPos = new Point( _currentPos.X + length, _currentPos.Y + height );
            }
            else
            {
                _currentPos = new Point( _currentPos.X - length, _currentPos.Y + height );
            }
        }

        /// <summary>
        /// Uses whatever font is already current; no font call is made here.
        /// </summary>
        public override void DrawBanner2( BannerType type, int length, int height, string text, JustifyType justify, InversionType inversion )
        {
            PageDefinition.AddBanner( _currentPos, type, _currentLogFont, text, _charSpacing, length, height, justify, inversion );

            if ( type.IsHorizontal() )
            {
                _currentPos = new Point( _currentPos.X + length, _currentPos.Y + height );
            }
            else
            {
                _currentPos = new Point( _currentPos.X - length, _currentPos.Y + height );
            }
        }

        public override void DrawText( string text )
        {
            PageDefinition.AddText( _currentPos, _currentLogFont, text, _charSpacing );

            // CalcTextLength adds each character's width plus the current spacing, e.g. "AB" with
            // widths 10 and 12 and spacing 2 moves X by 26.
            var totalWidth = CalcTextLength( text );
            _currentPos.X += totalWidth;
        }

        public override void DrawHLine( int length, int width, LineType lineType )
        {
            PageDefinition.AddHLine( _currentPos, length, width, lineType );

            _currentPos.X += length;
        }

        public override void DrawVLine( int length, int width, LineType lineType )
        {
            // A negative length means a line drawn upward: the recorded start moves up and the
            // recorded length is made positive, while the position still moves by the signed
            // length. At Y 300 with length -40, the line runs from 260 to 300 and Y ends at 260.
            var originalLength = length;
            var lineStart = _currentPos;
            if ( length < 0 )
            {
                length = Math.Abs( length );
                lineStart.Y -= length;
            }

            PageDefinition.AddVLine( lineStart, length, width, lineType );

            _currentPos.Y += originalLength;
        }

        /// <summary>
        /// Boxes leave the position unchanged.
        /// </summary>
        public override void DrawBox( BoxType boxType )
        {
            PageDefinition.AddBox( _currentPos, boxType );
        }

        public override void DrawShade( int height, int width, int shading )
        {
            // The parameters arrive as height then width but are passed to AddShade as width then
            // height; the position moves by both.
            PageDefinition.AddShade( _currentPos, width, height, shading );

            _currentPos.X += width;
            _currentPos.Y += height;
        }

        public override void DrawLineBox( int height, int width, int lineWidth )
        {
            PageDefinition.AddLineBox( _currentPos, height, width, lineWidth );

            _currentPos.X += width;
            _currentPos.Y += height;
        }

        /// <summary>
        /// Fields are recorded without moving the position.
        /// </summary>
        public override void DrawField( IField field )
        {
            PageDefinition.AddField( field );
        }
    }
}
