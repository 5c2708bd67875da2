/*
 * Checks that the canvas measures text in the current font, so that whatever is drawn after the
 * text lands further right when the font is larger. Convert builds a one-page form whose functions
 * jump, set a font, draw text and then a line. It runs that form through FormDefinitionConverter
 * and returns the single resulting page. The banner test drives a CaptureCanvas directly and reads
 * where the line after a banner and its text begins.
 */
using System.Drawing;
using System.Linq;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Designer;
using NORLETEC.Framework.Forms.Sky;
using Xunit;
using static NORLETEC.Tests.Forms.FormTestData;

namespace NORLETEC.Tests.Forms
{
    /// <summary>The canvas measures text in the font set (gdi32/user32, here the stubs/Win32 stand-in).</summary>
    public class FontTests
    {
        /// <summary>
        /// Element 0 of the returned page is the text at the jump point and element 1 is the
        /// horizontal line, which starts where the text ends, so its X grows with the text's width
        /// in the chosen font.
        /// </summary>
        static PageDefinition Convert(FontType font)
        {
            var form = new Form { Name = "Fonts", CmdLine = "FONTS" };
            var page = new Page(form, 0, "p") { AreaRect = new Rectangle(0, 0, 2550, 3300) };
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.Jump, P(100), P(200)));
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.SetFont, P((int)font), P((int)OrientationType.Portrait)));
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.DrawText, S("Subject")));
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.DrawHLine, P(50), P(1), P((int)LineType.Solid)));
            form.Pages.Add(page);
            return new FormDefinitionConverter().FromForm(form).Pages.Single();
        }

        [Fact]
        public void ThePrintScriptsFontMovesTheElementAfterTheText()
        {
            var small = Convert(FontType.TIM8);
            var large = Convert(FontType.TIM12);

            var text = (TextEle)small.Elements[0];
            Assert.Equal(new object[] { new Point(100, 200), "Times New Roman", -33 }, new object[] { text.Position, text.Font.lfFaceName, text.Font.lfHeight });
            // The range from 101 up to the large font's X minus 1 requires two things: the text
            // had some width, and the smaller font measured strictly narrower than the larger one.
            Assert.InRange(small.Elements[1].Position.X, 101, large.Elements[1].Position.X - 1);
        }

        [Fact]
        public void TheTextAfterABannerIsMeasuredInTheBannersFont()
        {
            int LineAfter(FontType font)
            {
                var canvas = new CaptureCanvas();
                // Begin starts a capture for a page with no parent form at offset 0,0. Element 0
                // is then the banner, element 1 the text and element 2 the line.
                canvas.Begin(new Page(null, 0, "p") { AreaRect = new Rectangle(0, 0, 2550, 3300) }, 0, 0);
                canvas.DrawBanner(BannerType.HorizontalTop, (int)font, 300, 40, "Banner", JustifyType.Centerer, InversionType.Inverse);
                canvas.DrawText("Sales");
                canvas.DrawHLine(50, 1, LineType.Solid);
                // The text starts at (300, 40), the banner's length and height, so only the text's
                // width can differ between the two banner fonts.
                Assert.Equal(new Point(300, 40), canvas.PageDefinition.Elements[1].Position);
                return canvas.PageDefinition.Elements[2].Position.X;
            }

            // The bold banner font must measure the text wider than the plain one, pushing the
            // line further right; the lower bound of 301 shows the text had nonzero width.
            Assert.InRange(LineAfter(FontType.HLV8), 301, LineAfter(FontType.HLV8B) - 1);
        }
    }
}
