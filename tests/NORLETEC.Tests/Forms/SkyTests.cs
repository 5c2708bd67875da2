/*
 * Tests both outputs of a page's form functions. PageRenderer replays them onto an
 * IAbstractCanvas, checked through the RecordingCanvas log, while CaptureCanvas and
 * FormDefinitionConverter turn them into positioned elements of a page definition. The last two
 * tests build scripts with FormScriptBuilder and compile them into a FormScriptHost under a form
 * id. They then call the display, location and size hooks and expect the default back whenever a
 * form or hook has no usable script.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Designer;
using NORLETEC.Framework.Forms.Sky;
using NORLETEC.Framework.InteropServices;
using FontStyle = NORLETEC.Framework.Forms.Designer.FontStyle;
using Xunit;
using static NORLETEC.Tests.Forms.FormTestData;

namespace NORLETEC.Tests.Forms
{
    public class SkyTests
    {
        [Fact]
        public void APagePlaysItsLayoutPageFirstThenItsFields()
        {
            var form = Build();
            // form[0][0][1] is the subject subsection. The IfOptInt added to it produces no entry
            // in the expected calls, so it never reaches the canvas.
            form[0][0][1].FormFunctions[0].Add(new FormFunction(FormFunctionId.IfOptInt, P(1)));
            var canvas = new RecordingCanvas();

            new PageRenderer().Render(form[0], canvas);

            // The order is Begin, then the page's, section's and subsection's functions. All
            // fields follow in subsection order, and End closes the list.
            Assert.Equal(new[] { "Begin Page one", "Jump 100,200", "DrawHLine 500,2,Solid", "DrawText Subject", "SetVMI 20",
                "DrawField \\DATA\\TESTFORM\\COMP_SALES_1\\PRICE", "DrawField \\DATA\\TESTFORM\\COMP_SALES_1\\DATE", "DrawField \\DATA\\TESTFORM\\SUBJECT\\ADDRESS", "End " }, canvas.Calls);
        }

        [Fact]
        public void EnumParametersStoredAsIntsReachTheCanvasTyped()
        {
            var page = new Page(null, 0, "p");
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.DrawBanner, P((int)BannerType.VerticalTop), P(3), P(40), P(50), S("Banner"), P((int)JustifyType.Left), P((int)InversionType.Inverse)));
            // 40000 doesn't fit in a short, so SetHRel receives it wrapped to 40000 − 65536 =
            // −25536.
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.SetHRel, P(40000)));
            var canvas = new RecordingCanvas();

            new PageRenderer().Render(page, canvas);

            // Calls[0] is Begin. The stored ints arrive as the enum names VerticalTop, Left and
            // Inverse, so the renderer converts each parameter to the canvas method's parameter
            // type.
            Assert.Equal("DrawBanner VerticalTop,3,40,50,Banner,Left,Inverse", canvas.Calls[1]);
            Assert.Equal("SetHRel -25536", canvas.Calls[2]);
        }

        [Fact]
        public void TheCanvasIsEndedWhenAParameterHasTheWrongType()
        {
            var page = new Page(null, 0, "p");
            // A string where SetVMI expects an int makes the conversion throw. The canvas still
            // receives End as its last call, so Render ends the canvas even when it fails.
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.SetVMI, S("twenty")));
            var canvas = new RecordingCanvas();

            Assert.Throws<InvalidCastException>(() => new PageRenderer().Render(page, canvas));
            Assert.Equal("End ", canvas.Calls.Last());
        }

        [Fact]
        public void AFormFileIsCapturedIntoAFormDefinition()
        {
            var filename = SaveTestForm(NewFolder());

            // This FromForm overload takes a file name and loads the saved form before capturing
            // it.
            var definition = new FormDefinitionConverter().FromForm(filename);

            var page = definition.Pages.Single();
            // Id is the first part of the command line and DesignCommandLine comes from
            // ActualCommandLine. Page numbers start at 1, and each page's Parent is the definition
            // itself.
            Assert.Equal(new object[] { "TESTFORM", "A test form", "TESTFORM,X", true, 1, definition }, new object[] { definition.Id, definition.Description, definition.DesignCommandLine, definition.IsMain, page.PageNumber, page.Parent });
            Assert.Equal(new object[] { new Point(5, 6), new Size(2550, 3300), 300 }, new object[] { page.Position, page.Size, page.DPI });
            var line = (LineEle)page.Elements[0];
            Assert.Equal(new object[] { new Point(100, 200), 500, false }, new object[] { line.Position, line.Length, line.IsVertical });
            // The section's text starts where the 500-long line from x 100 ended.
            Assert.Equal(new Point(600, 200), page.Elements[1].Position);
            // The fields of both subsections, three in total, all end up on the one page.
            Assert.Equal(3, page.Fields.Count());
        }

        [Fact]
        public void AnUpwardVerticalLineStartsAtItsTop()
        {
            var page = new Page(null, 0, "p") { AreaRect = new Rectangle(0, 0, 100, 100) };
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.Jump, P(10), P(80)));
            // A negative length draws upward: from y 80, a length of −50 gives a line whose
            // position is y 30 and whose length is 50.
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.DrawVLine, P(-50), P(1), P((int)LineType.Dotted)));
            page.FormFunctions[0].Add(new FormFunction(FormFunctionId.DrawBox, P((int)BoxType.Rounded)));
            var canvas = new CaptureCanvas();

            new PageRenderer().Render(page, canvas);

            var line = (LineEle)canvas.PageDefinition.Elements[0];
            Assert.Equal(new object[] { new Point(10, 30), 50, true }, new object[] { line.Position, line.Length, line.IsVertical });
            // The box drawn next also starts at (10, 30), so an upward line leaves the current
            // point at its top end.
            Assert.Equal(new Point(10, 30), canvas.PageDefinition.Elements[1].Position);
        }

        /// <summary>
        /// Exposes _currentLogFont, the LOGFONT that CaptureCanvas keeps for the font in use, so
        /// the test can read what SetFont2 built.
        /// </summary>
        class FontCanvas : CaptureCanvas { public LOGFONT Font { get { return _currentLogFont; } } }

        [Fact]
        public void ABoldItalicFontIsBoldAndItalic()
        {
            var canvas = new FontCanvas();

            canvas.SetFont2("Arial", 10, FontWarp.warpCondensed, FontStyle.styleBold | FontStyle.styleItalic, OrientationType.Landscape);

            // Bold becomes weight 700 and italic becomes lfItalic 1. Landscape gives an escapement
            // of 900, which is 90 degrees because LOGFONT counts escapement in tenths of a degree.
            Assert.Equal(new object[] { -41, 700, (byte)1, 900, "Arial" }, new object[] { canvas.Font.lfHeight, canvas.Font.lfWeight, canvas.Font.lfItalic, canvas.Font.lfEscapement, canvas.Font.lfFaceName });
        }

        [Fact]
        public void AFormScriptIsBuiltCompiledAndCalled()
        {
            var builder = new FormScriptBuilder();
            // Each Add call returns an id used later to call that hook. Its second argument is the
            // built-in default that the expression's Default refers to.
            var show = builder.AddOnDisplay("dataSource.OptionValue(\"ShowComps\", Default)", false);
            var location = builder.AddOnLocation("new Point(Default.X + dataSource.OptionValue(\"Shift\", 0), Default.Y)", new Point(1, 2));
            var size = builder.AddOnSize("Default", new Size(3, 4));
            var host = new FormScriptHost();
            var source = new OptionsSource();
            source.Options["Shift"] = 10;

            var results = host.AddScript("TESTFORM", builder.CreateSource("TESTFORM"));

            Assert.False(results.Errors.HasErrors, string.Join("\n", results.Errors.Cast<object>()));
            // The form id is matched ignoring case. With no ShowComps option set, the script
            // returns its built-in default, false.
            Assert.False(host.CallOnDisplay(source, "testform", show));
            source.Options["ShowComps"] = true;
            Assert.True(host.CallOnDisplay(source, "TESTFORM", show, false));
            // A Shift option of 10 moves X from the built-in default 1 to 11.
            Assert.Equal(new Point(11, 2), host.CallOnLocation(source, "TESTFORM", location, Point.Empty));
            Assert.Equal(new Size(3, 4), host.CallOnSize(source, "TESTFORM", size, Size.Empty));
        }

        [Fact]
        public void AFormOrMethodWithoutAScriptGivesTheDefault()
        {
            var host = new FormScriptHost();
            host.AddScript("F", new FormScriptBuilder().CreateSource("F"));

            // OTHER has no script, so the call's optional default, true, comes back.
            Assert.True(host.CallOnDisplay(new OptionsSource(), "OTHER", 0));
            // A source that doesn't compile reports errors, and every later call for that form
            // returns the caller's default.
            Assert.True(host.AddScript("BROKEN", "not a class").Errors.HasErrors);
            Assert.False(host.CallOnDisplay(new OptionsSource(), "BROKEN", 0, false));
            Assert.Equal(new Size(5, 6), host.CallOnSize(new OptionsSource(), "BROKEN", 0, new Size(5, 6)));
            // F compiled but has no location hook with id 3, so the passed default comes back.
            Assert.Equal(new Point(7, 8), host.CallOnLocation(new OptionsSource(), "F", 3, new Point(7, 8)));
        }
    }
}
