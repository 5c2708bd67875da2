/*
 * Owner-drawn button that paints a rounded orange face in place of the standard look. Mouse-button
 * and Space-key handlers set a pressed flag and force a repaint. Paint picks colors from the
 * enabled state, that flag, and focus, default or hover state, then fills the rounded path,
 * outlines it and draws any image and text centered in an inset area. Setting EdgeColor or
 * CornerRadius repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace LannoTro
{
    public class NORLETECOneButton : Button
    {
        public NORLETECOneButton()
        {
            this.Size = new Size(77, 34);
            this.Font = new Font("Tahoma", 9, FontStyle.Bold);
            // Opaque orange face (255, 121, 0); MakeDarker shades this for the pressed and hover
            // looks.
            this.BackColor = Color.FromArgb(255, 255, 121, 0);
            EdgeColor = Color.FromArgb(255, 238, 92, 5);
            this.ForeColor = Color.White;
            CornerRadius = 6;

            this.Paint += NORLETECOneButton_Paint;
            this.MouseEnter += NORLETECOneButton_MouseEnter;
            this.MouseLeave += NORLETECOneButton_MouseLeave;
            this.MouseDown += new MouseEventHandler(NORLETECOneButton_MouseDown);
            this.MouseUp += new MouseEventHandler(NORLETECOneButton_MouseUp);
            this.KeyDown += new KeyEventHandler(NORLETECOneButton_KeyDown);
            this.KeyUp += new KeyEventHandler(NORLETECOneButton_KeyUp);
        }

        /// <summary>
        /// Fully replaces the visible face on each repaint, so every state change must trigger
        /// Refresh to become visible.
        /// </summary>
        private void NORLETECOneButton_Paint(object sender, PaintEventArgs e)
        {
            if (!(sender is NORLETECOneButton))
                return;
            NORLETECOneButton button = sender as NORLETECOneButton;
            Color backColor = button.BackColor;
            Color foreColor = button.ForeColor;
            Color edgeColor = button.EdgeColor;
            // The cursor position comes in screen coordinates and is converted with PointToClient
            // below, so hover is tested from where the cursor actually is at paint time.
            Point point = Control.MousePosition;
            // Precedence is disabled, then pressed (darken by 50), then focused, default or
            // hovered (darken by 22); with the default face, pressed gives (205, 71, 0) and hover
            // gives (233, 99, 0).
            if (!button.Enabled)
            {
                backColor = Color.WhiteSmoke;
                foreColor = Color.LightGray;
                edgeColor = Color.LightGray;
            }
            else if (button._isPressed)
                backColor = MakeDarker(backColor, 50);
            else if (button.Focused || button.IsDefault || button.ClientRectangle.Contains(button.PointToClient(point)))
                backColor = MakeDarker(backColor, 22);

            Graphics g = e.Graphics;
            // Clearing with the parent's color makes the area outside the rounded corners blend
            // into the parent.
            g.Clear(this.Parent.BackColor);
            Rectangle r = new Rectangle(new Point(0, 0), button.Size);
            // The radius here is the constant 6, not the CornerRadius property.
            DrawRoundedRectangle(g, r, 6, foreColor, backColor, edgeColor);
            // Content area is inset 4 pixels per side: the default 77x34 button gives a 69x26
            // rectangle at (4, 4).
            r = Rectangle.Inflate(r, -4, -4);

            //If there is an image provided, draw it
            float x;
            float y;
            if (null != button.Image)
            {
                // Integer division centers the image: a 16-pixel-wide image in the 69-pixel area
                // gives (69 - 16) / 2 = 26, so x = 30.
                x = (r.X) + (r.Width - button.Image.Width) / 2;
                y = (r.Y) + (r.Height - button.Image.Height) / 2;
                g.DrawImage(button.Image, x, y);
            }

            if (!string.IsNullOrEmpty(button.Text))
            {
                TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                // Text is drawn over the image, centered in the inset area, using the same
                // state-adjusted colors as the face.
                TextRenderer.DrawText(g, button.Text, button.Font, r, foreColor, backColor, flags);
            }

        }

        /// <summary>
        /// Enter and leave only repaint; Paint itself decides from the cursor position whether the
        /// hover shade applies.
        /// </summary>
        private void NORLETECOneButton_MouseEnter(object sender, EventArgs e)
        {
            if (sender is NORLETECOneButton)
                (sender as NORLETECOneButton).Refresh();
        }

        private void NORLETECOneButton_MouseLeave(object sender, EventArgs e)
        {
            if (sender is NORLETECOneButton)
                (sender as NORLETECOneButton).Refresh();
        }

        /// <summary>
        /// Any mouse button sets the pressed state; the flag lives on this instance, while the
        /// refresh goes to the sender.
        /// </summary>
        private void NORLETECOneButton_MouseDown(object sender, MouseEventArgs e)
        {
            if (sender is NORLETECOneButton)
            {
                _isPressed = true;
                (sender as NORLETECOneButton).Refresh();
            }
        }

        private void NORLETECOneButton_MouseUp(object sender, MouseEventArgs e)
        {
            if (sender is NORLETECOneButton)
            {
                _isPressed = false;
                (sender as NORLETECOneButton).Refresh();
            }
        }

        /// <summary>
        /// Only Space drives the pressed look from the keyboard; other keys leave the face
        /// unchanged.
        /// </summary>
        private void NORLETECOneButton_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender is NORLETECOneButton)
            {
                if (e.KeyCode == Keys.Space)
                {
                    _isPressed = true;
                    (sender as NORLETECOneButton).Refresh();
                }
            }
        }

        private void NORLETECOneButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (sender is NORLETECOneButton)
            {
                if (e.KeyCode == Keys.Space)
                {
                    _isPressed = false;
                    (sender as NORLETECOneButton).Refresh();
                }
            }
        }

        [Description("sets Button Edge color")]
        [Browsable(true)]
        [Category("Appearance")]
        [DisplayName("Edge Color")]
        public Color EdgeColor
        {
            get => _edgeColor;
            set
            {
                _edgeColor = value;
                this.Refresh();
            }
        }

        [Description("sets Button Corner Radius")]
        [Browsable(true)]
        [Category("Appearance")]
        [DisplayName("Corner Radius")]
        public int CornerRadius
        {
            get => _cornerRadius;
            set
            {
                _cornerRadius = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// Shrinks bounds by the pen width rounded up (1 pixel for the default pen), builds a
        /// closed path from four corner arcs and fills it, then strokes the same path in edgeColor.
        /// </summary>
        private void DrawRoundedRectangle(Graphics gfx, Rectangle bounds, int cornerRadius, Color foreColor, Color backColor, Color edgeColor)
        {
            Pen pen = new Pen(foreColor);
            pen.StartCap = pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            int strokeOffset = Convert.ToInt32(Math.Ceiling(pen.Width));
            bounds = Rectangle.Inflate(bounds, -strokeOffset, -strokeOffset);
            System.Drawing.Drawing2D.GraphicsPath gfxPath = new System.Drawing.Drawing2D.GraphicsPath();
            // AddArc takes the ellipse width and height, so cornerRadius acts as the arc's
            // diameter: a value of 6 yields a 3-pixel rounding.
            gfxPath.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
            gfxPath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
            gfxPath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            gfxPath.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            gfxPath.CloseAllFigures();
            gfx.FillPath(new SolidBrush(backColor), gfxPath);
            // The pen starts with foreColor but is switched to the edge color before the only
            // stroke, so foreColor never reaches the outline.
            pen.Color = edgeColor;
            gfx.DrawPath(pen, gfxPath);
        }

        /// <summary>
        /// Subtracts adjust from each RGB channel, clamping at 0, and forces alpha to 255: (255,
        /// 121, 0) darkened by 50 gives (205, 71, 0), because blue cannot go below 0.
        /// </summary>
        private Color MakeDarker(Color color, byte adjust)
        {
            var ARGB = color.ToArgb();
            byte red = (byte)((ARGB & 0x00FF0000) >> 16);
            byte green = (byte)((ARGB & 0x0000FF00) >> 8);
            byte blue = (byte)(ARGB & 0x000000FF);
            red = adjust > red ? (byte)0 : (byte)(red - adjust);
            green = adjust > green ? (byte)0 : (byte)(green - adjust);
            blue = adjust > blue ? (byte)0 : (byte)(blue - adjust);
            color = Color.FromArgb(255, red, green, blue);

            return color;
        }

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// Shared by the mouse and key handlers; a release from either source clears it, whichever
        /// one set it.
        /// </summary>
        private bool _isPressed = false;

        private Color _edgeColor;
        private int _cornerRadius;
    }
}
