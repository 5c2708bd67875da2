namespace NORLETEC.Framework.Forms.Sky
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    using Designer;
    using Framework.InteropServices;
    using Framework.WinAPI;

    using FontStyle = Designer.FontStyle;

    /// <summary>
    /// Base class for the 487 graphics capability.
    /// 
    /// <para>
    /// Clients should not construct this class directly. They should use its subclasses.
    /// </para>
    /// 
    /// <para>
    /// It begins with "Abstract" so we can be sure that a client does not attempt to use this
    /// class directly.
    /// </para>
    /// 
    /// <para>
    /// Client Should Call:
    /// </para>
    /// 
    /// <code>
    /// Instantiate an instance of a subclass
    /// set the font with SetFont
    /// Jump to the x/y position that you need.
    /// set the HMI/VMI
    /// SetLMargin is where you want to insert
    /// 
    /// draw banners with DrawBanner
    /// Text fields are drawn with DrawText to keep track of the spacing 
    /// </code>
    /// </summary>
    public abstract class AbstractCanvas : IAbstractCanvas
    {
        #region Constants

        private const int LeftMarginReset = 32767;

        #endregion


        #region Fields

        protected int _HMI; // Horizontal Motion Index (horizontal space between characters on a line)

        protected int _VMI; // Vertical Motion Index (vertical space between lines)

        protected Point _currentPos; // current printer head position

        protected LOGFONT _currentLogFont;

        protected TEXTMETRIC _currentTextMetric;

        protected OrientationType _currentOrientation;

        protected int _charSpacing;

        protected int _leftMargin;

        #endregion

        public abstract void DrawBanner( BannerType type, int font, int length, int height, string text,
                                         JustifyType justify,
                                         InversionType inverse );
        public abstract void DrawBanner2( BannerType value, int length, int height, string text, JustifyType justify, InversionType inversion );
        public abstract void DrawBannerEx( BannerType value, LOGFONT logfont, int length, int height, string text, JustifyType justify, InversionType inversion );
        public abstract void DrawText( string text );
        public abstract void DrawHLine( int length, int width, LineType lineType );
        public abstract void DrawVLine( int length, int width, LineType lineType );
        public abstract void DrawBox( BoxType boxType );
        public abstract void DrawShade( int height, int width, int shading );
        public abstract void DrawLineBox( int height, int width, int lineWidth );
        public abstract void DrawField( IField field );
        protected IPage Page { get; set; }


        #region Constructors and Destructors

        public AbstractCanvas()
        {
            _currentPos = new Point( 0, 0 );
            _currentOrientation = OrientationType.Portrait;
            
        }

        public virtual void Begin( IPage page, int viewPortOrgX, int viewPortOrgY )
        {
            Page = page;

            _currentPos = new Point( page.AreaRect.Left, page.AreaRect.Top );
            _currentOrientation = OrientationType.Portrait;
            _charSpacing = 0;
            _leftMargin = 0;
        }

        public virtual void End()
        {
        }

        #endregion

        #region Graphics Capability

        public void SetHMI( int value )
        {
            _HMI = value;
        }

        public void SetVMI( int value )
        {
            _VMI = value;
        }

        public void Jump( int x, int y )
        {
            _currentPos.X = x;
            _currentPos.Y = y;
        }

        public void JumpH( int x )
        {
            _currentPos.X = x;
        }

        public void JumpV( int y )
        {
            _currentPos.Y = y;
        }

        public void SetLMargin( int value )
        {
            if ( LeftMarginReset == value )
            {
                _leftMargin = _currentPos.X;
            }
            else
            {
                _leftMargin = value;
            }
        }

        public void SetHRel( short value )
        {
            _currentPos.X += value;
        }

        public void SetVRel( short value )
        {
            _currentPos.Y += value;
        }

        public void SetCR()
        {
            _currentPos.X = _leftMargin;
            _charSpacing = 0;
        }

        public void SetLF()
        {
            _currentPos.Y += _VMI;
            _charSpacing = 0;
        }

        public void SetCRLF()
        {
            _currentPos.X = _leftMargin;
            _currentPos.Y += _VMI;
            _charSpacing = 0;
        }

        public void SetCharSpacing( int value )
        {
            if ( LeftMarginReset == value )
            {
                _charSpacing = 0;
            }
            else
            {
                _charSpacing = value;
            }
        }

        public void AbsCharSpacing( int value )
        {
            _charSpacing = value;
        }

        public virtual void SetAbs( short x, short y )
        {
            _currentPos.X += x;
            _currentPos.Y += y;
        }

        public virtual void SetFont( FontType fontNumber, OrientationType orientation )
        {
            _currentLogFont = GlobalFontTable.Instance[(int)fontNumber];
            _currentOrientation = orientation;

            var fontWidths = new int[256];
            RelcalcFontWidths( out fontWidths );
        }

        public virtual void SetFont2( string fontName, int pitch, FontWarp fontWarp, FontStyle fontStyle,
                                      OrientationType orientation )
        {
            var height = -(int)( pitch / 0.24 + 0.5 ) - (int)fontWarp;

            var weight = ( FontStyle.styleBold == ( fontStyle & FontStyle.styleBold ) ) ? 700 : 400;
            var isItalic = (byte)( ( FontStyle.styleItalic == ( fontStyle & FontStyle.styleItalic ) ) ? 1 : 0 );
            _currentLogFont = GlobalFontTable.Create( height, weight, isItalic, fontName );

            _currentLogFont.lfStrikeOut = (byte)( ( FontStyle.styleStikeOut == ( fontStyle & FontStyle.styleStikeOut ) ) ? 1 : 0 );

            _currentLogFont.lfOrientation = _currentLogFont.lfEscapement = (int)orientation;
            _currentOrientation = orientation;

            var widths = new int[256];
            RelcalcFontWidths( out widths );
        }

        public virtual void SetFontEx( LOGFONT logfont )
        {
            if ( logfont.lfFaceName.Contains( "\0" ) )
            {
                logfont.lfFaceName = logfont.lfFaceName.Substring( 0, logfont.lfFaceName.IndexOf( '\0' ) );
            }

            _currentLogFont = logfont;
            _currentOrientation = (OrientationType)logfont.lfOrientation;

            var widths = new int[256];
            RelcalcFontWidths( out widths );
        }

        #endregion

        #region protected methods

        protected void AdjustSpaceWidth()
        {
            // The bold sans serif font does not report a proper space width,
            // so we manually adjust so that the space width is actually right.
            if ( string.Compare( _currentLogFont.lfFaceName, "NORLETEC Sans Bold", StringComparison.CurrentCultureIgnoreCase ) == 0 )
            {
                --_fontWidths[32];
            }
        }

        protected int GetTextData( string text, IList<int> space )
        {
            var xPos = 0;
            var previousXPos = 0;
            int totalTextLength = 0;

            // add up all the character widths in the font, and measure the 
            // relative positions for each character in the string.

            for ( int index = 0; index < text.Length; index++ )
            {
                // As in CalcTextLength, a character past the width table counts as zero width.
                totalTextLength = xPos = xPos + ( text[index] < _fontWidths.Length ? _fontWidths[text[index]] : 0 );

                var charDistance = totalTextLength - previousXPos;

                previousXPos = totalTextLength;

                space.Add( charDistance );
            }

            return totalTextLength;
        }

        /// <summary>
        /// Recalculates the text metrics and character widths for the current logfont.
        /// </summary>
        private void RelcalcFontWidths( out int[] widths )
        {
            var hNewFont = Gdi32.CreateFontIndirect( ref _currentLogFont );
            var hDC = User32.GetDC( IntPtr.Zero );
            var hOldFont = Gdi32.SelectObject( hDC, hNewFont );

            Gdi32.GetTextMetrics( hDC, out TEXTMETRIC tm );
            _currentTextMetric = tm;

            widths = null;

            _fontWidths = GetWidths( hDC );

            Gdi32.SelectObject( hDC, hOldFont );
            Gdi32.DeleteObject( hNewFont );
            User32.ReleaseDC( IntPtr.Zero, hDC );
        }

        #endregion

        public int[] GetWidths( IntPtr dc )
        {
            var result = new int[256];
            var storage = new int[256];
            unsafe
            {
                fixed ( int* pwidths = storage )
                {
                    var storagePointer = new IntPtr( pwidths );
                    Gdi32.GetCharWidth( dc, 0, 255, storagePointer );
                    storage[13] = 0;
                    storage[10] = 0;
                    storage[10] = 0;
                    storage.CopyTo( result, 0);
                }
            }

            return result;
        }

        protected int CalcTextLength( string text )
        {
            var widthPixels = 0;

            for ( int index = 0; index < text.Length; index++ )
            {
                var character = text[index];
                widthPixels += ( character < _fontWidths.Length ? _fontWidths[character] : 0 ) + _charSpacing;
            }

            return widthPixels;
        }

        #region Properties

        protected int[] _fontWidths = new int[256];

        #endregion
    }
}
