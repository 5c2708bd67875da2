/*
 * Shared builders for the form tests: short constructors for int and string function parameters, a
 * field factory, a sample form saved into a fresh temp folder, an option source backed by a
 * dictionary, and a canvas that records every call as text. Build links Page, Section and
 * SubSection through their constructors and through AddSection and AddSubSection. The renderer and
 * converter tests therefore walk the same tree. The tests compare RecordingCanvas.Calls as
 * strings, so the exact text each recorded call produces is part of their expectations.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NORLETEC.Framework;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Designer;
using NORLETEC.Framework.Forms.Sky;
using NORLETEC.Framework.InteropServices;
using FontStyle = NORLETEC.Framework.Forms.Designer.FontStyle;

namespace NORLETEC.Tests.Forms
{
    /// <summary>Builds a small form in code and saves it into a fresh forms folder.</summary>
    internal static class FormTestData
    {
        /// <summary>
        /// Wraps an int as a ParameterId.Int parameter. Enum arguments such as line, banner or font
        /// types are passed through here cast to int.
        /// </summary>
        public static FunctionParam P(int value) { return new FunctionParam(ParameterId.Int, value); }

        public static FunctionParam S(string value) { return new FunctionParam(ParameterId.String, value); }

        /// <summary>
        /// Every field gets the Commas format and one fixed rectangle at (10, 20) sized 30×40.
        /// </summary>
        public static Field NewField(string tag, FieldFlags flags = FieldFlags.Text, string description = null)
        {
            var field = new Field(tag, description, flags, FieldFormat.Commas);
            field.Positions.Add(new Rectangle(10, 20, 30, 40));
            return field;
        }

        /// <summary>One page (Jump, HLine), one section (Text), two subsections: comparable 1 and the subject.</summary>
        public static Form Build()
        {
            // CmdLine holds a %NUM% placeholder, while ActualCommandLine is the value the
            // converter reports as the design command line, "TESTFORM,X".
            var form = new Form { Name = "Test form", Description = "A test form", CmdLine = "TESTFORM,COMP%NUM%", CommonRoot = "@1", ActualCommandLine = "TESTFORM,X" };
            form.Header.IsMain = true;
            // AreaRect's origin and size become the converted page's position (5, 6) and size
            // 2550×3300.
            var page = new Page(form, 0, "Page one") { HMI = 10, VMI = 20, DPI = 300, AreaRect = new Rectangle(5, 6, 2550, 3300) };
            // The page jumps to (100, 200) and draws a 500-long horizontal line, which leaves the
            // next element, the section's text, starting at (600, 200).
            page.FormFunctions[(int)FunctionGroup.DrawHLines].Add(new FormFunction(FormFunctionId.Jump, P(100), P(200)));
            page.FormFunctions[(int)FunctionGroup.DrawHLines].Add(new FormFunction(FormFunctionId.DrawHLine, P(500), P(2), P((int)LineType.Solid)));
            var section = new Section(page, 0, "Section one");
            section.FormFunctions[(int)FunctionGroup.DrawText].Add(new FormFunction(FormFunctionId.DrawText, S("Subject")));
            var comp = new SubSection(section, 0, "Comp 1");
            comp.Fields.Add(NewField(@"\DATA\TESTFORM\COMP_SALES_1\PRICE", FieldFlags.Numeric, "Sale price"));
            comp.Fields.Add(NewField(@"\DATA\TESTFORM\COMP_SALES_1\DATE"));
            // The second subsection has no name. It holds the subject field plus a SetVMI call,
            // which the renderer plays before any field is drawn.
            var subject = new SubSection(section, 1, null);
            subject.FormFunctions[(int)FunctionGroup.DrawMisc].Add(new FormFunction(FormFunctionId.SetVMI, P(20)));
            subject.Fields.Add(NewField(@"\DATA\TESTFORM\SUBJECT\ADDRESS", FieldFlags.Text, "Street address"));
            // Adding comp before subject fixes the order in which their fields are drawn and
            // counted.
            section.AddSubSection(comp);
            section.AddSubSection(subject);
            page.AddSection(section);
            form.Pages.Add(page);
            return form;
        }

        public static string NewFolder()
        {
            // A GUID in the folder name gives each caller its own folder; nothing here deletes it
            // afterwards.
            var folder = Path.Combine(Path.GetTempPath(), "forms-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static string SaveTestForm(string folder)
        {
            var filename = Path.Combine(folder, "TESTFORM.frm");
            Build().Save(filename);
            return filename;
        }
    }

    /// <summary>
    /// Answers option lookups from the Options dictionary and returns the given default when the
    /// name is missing. A stored value of a different type makes the cast throw.
    /// </summary>
    internal class OptionsSource : IScriptDataSource
    {
        public Dictionary<string, object> Options = new Dictionary<string, object>();
        public int OptionValue(string name, int defaultValue) { return Options.ContainsKey(name) ? (int)Options[name] : defaultValue; }
        public bool OptionValue(string name, bool defaultValue) { return Options.ContainsKey(name) ? (bool)Options[name] : defaultValue; }
        public string OptionValue(string name, string defaultValue) { return Options.ContainsKey(name) ? (string)Options[name] : defaultValue; }
    }

    /// <summary>Writes down each call it gets.</summary>
    internal class RecordingCanvas : IAbstractCanvas
    {
        public List<string> Calls = new List<string>();
        /// <summary>
        /// Each call becomes its name, a space and its arguments joined by commas. A call with no
        /// arguments therefore ends in a trailing space, as in "End ".
        /// </summary>
        void Add(string name, params object[] args) { Calls.Add(name + " " + string.Join(",", args)); }
        /// <summary>
        /// Only the page's name is recorded, not the offset.
        /// </summary>
        public void Begin(IPage page, int x, int y) { Add("Begin", page.Name); }
        public void End() { Add("End"); }
        public void SetHMI(int value) { Add("SetHMI", value); }
        public void SetVMI(int value) { Add("SetVMI", value); }
        public void Jump(int x, int y) { Add("Jump", x, y); }
        public void JumpH(int x) { Add("JumpH", x); }
        public void JumpV(int y) { Add("JumpV", y); }
        public void SetLMargin(int value) { Add("SetLMargin", value); }
        /// <summary>
        /// The short is logged as received, so an int that overflowed on its way to the canvas
        /// shows up as a negative number.
        /// </summary>
        public void SetHRel(short value) { Add("SetHRel", value); }
        public void SetVRel(short value) { Add("SetVRel", value); }
        public void SetCR() { Add("SetCR"); }
        public void SetLF() { Add("SetLF"); }
        public void SetCRLF() { Add("SetCRLF"); }
        public void SetAbs(short x, short y) { Add("SetAbs", x, y); }
        public void SetCharSpacing(int value) { Add("SetCharSpacing", value); }
        public void AbsCharSpacing(int value) { Add("AbsCharSpacing", value); }
        public void SetFont(FontType font, OrientationType orientation) { Add("SetFont", font, orientation); }
        public void SetFont2(string name, int pitch, FontWarp warp, FontStyle style, OrientationType orientation) { Add("SetFont2", name, pitch, warp, style, orientation); }
        /// <summary>
        /// Only the LOGFONT's face name is recorded.
        /// </summary>
        public void SetFontEx(LOGFONT logfont) { Add("SetFontEx", logfont.lfFaceName); }
        public void DrawBanner(BannerType type, int font, int length, int height, string text, JustifyType justify, InversionType inverse) { Add("DrawBanner", type, font, length, height, text, justify, inverse); }
        public void DrawBanner2(BannerType type, int length, int height, string text, JustifyType justify, InversionType inversion) { Add("DrawBanner2", type, length, height, text, justify, inversion); }
        /// <summary>
        /// Records just the type, face name and text; length, height, justification and inversion
        /// are dropped.
        /// </summary>
        public void DrawBannerEx(BannerType type, LOGFONT logfont, int length, int height, string text, JustifyType justify, InversionType inversion) { Add("DrawBannerEx", type, logfont.lfFaceName, text); }
        public void DrawText(string text) { Add("DrawText", text); }
        public void DrawHLine(int length, int width, LineType lineType) { Add("DrawHLine", length, width, lineType); }
        public void DrawVLine(int length, int width, LineType lineType) { Add("DrawVLine", length, width, lineType); }
        public void DrawBox(BoxType boxType) { Add("DrawBox", boxType); }
        public void DrawShade(int height, int width, int shading) { Add("DrawShade", height, width, shading); }
        public void DrawLineBox(int height, int width, int lineWidth) { Add("DrawLineBox", height, width, lineWidth); }
        /// <summary>
        /// Fields are identified in the log by tag name only.
        /// </summary>
        public void DrawField(IField field) { Add("DrawField", field.TagName); }
    }
}
