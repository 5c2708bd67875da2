/*
 * Checks the forms layer against form files that shared helpers save to a fresh folder. It covers
 * loading through the Ninject module, print scripts whose parameters keep their kinds after save
 * and load, and summary-only peeks. It also covers lookup by id, name and file, with subfolders
 * searched only when enabled, plus grouping fields by tag and range checks on page, section and
 * subsection indexes. The FormTestData helpers NewFolder, SaveTestForm, Build, S and P come in
 * through the static using.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using Ninject;
using NORLETEC.Framework;
using NORLETEC.Framework.Forms;
using NORLETEC.Framework.Forms.Modules;
using NORLETEC.Framework.InteropServices;
using Xunit;
using LineType = NORLETEC.Framework.Forms.Designer.LineType;
using static NORLETEC.Tests.Forms.FormTestData;

namespace NORLETEC.Tests.Forms
{
    public class FormFileTests
    {
        [Fact]
        public void ASavedFormLoadsBackThroughTheFormsModule()
        {
            var folder = NewFolder();
            SaveTestForm(folder);
            var kernel = new StandardKernel(new FormsModule(folder));
            var manager = kernel.Get<IFormFileManager>();

            // Lookup by form name ignores case: "testform" finds the form whose id is TESTFORM.
            var form = manager.GetFormByFormname("testform");

            Assert.Equal("TESTFORM", form.FormId);
            Assert.True(form.Header.IsMain);
            var page = form[0];
            Assert.Equal(new[] { "Page one", "Section one" }, new[] { page.Name, page[0].Name });
            Assert.Equal(new[] { 10, 20, 300 }, new[] { page.HMI, page.VMI, page.DPI });
            Assert.Equal(new Rectangle(5, 6, 2550, 3300), page.AreaRect);
            // The second subsection has no name of its own, so it reads back with the generated
            // name "(SubSection #2)".
            Assert.Equal(new[] { "Comp 1", "(SubSection #2)" }, page[0].SubSections.Select(s => s.Name));
            // Field names come back as full tag paths, in the order the page holds them.
            Assert.Equal(new[] { @"\DATA\TESTFORM\COMP_SALES_1\PRICE", @"\DATA\TESTFORM\COMP_SALES_1\DATE", @"\DATA\TESTFORM\SUBJECT\ADDRESS" }, form.GetFieldNamesForPage(0));
            var price = form.GetFieldsForPage(0)[0];
            Assert.Equal(new object[] { FieldFlags.Numeric, FieldFormat.Commas, "Sale price", form, 0, 0, 0 },
                new object[] { price.Flags, price.Format, price.Description, price.ParentForm, price.PageIndex, price.SectionIndex, price.SubSectionIndex });
            Assert.Equal(new Rectangle(10, 20, 30, 40), price.Positions.Single());
            // The third field sits in the page's second subsection, so its SubSectionIndex is 1.
            Assert.Equal(1, form.GetFieldsForPage(0)[2].SubSectionIndex);
            // The module binds the manager as a single instance.
            Assert.Same(manager, kernel.Get<IFormFileManager>());
        }

        [Fact]
        public void APageLoadsItsOwnPrintScript()
        {
            var folder = NewFolder();
            // SaveTestForm returns the path of the saved file, and the Form constructor loads it
            // straight from there.
            var form = new Form(SaveTestForm(folder));

            // A page's print script is indexed by FunctionGroup, and each group holds its own list
            // of functions.
            var script = form[0].FormFunctions[(int)FunctionGroup.DrawHLines];

            Assert.Equal(new[] { FormFunctionId.Jump, FormFunctionId.DrawHLine }, script.Select(f => f.Type).ToArray());
            Assert.Equal(new object[] { 100, 200 }, script[0].Params.Select(p => p.Value));
            // The first parameter of the Jump function is typed as an HMI integer, not as a plain
            // int.
            Assert.Equal(ParameterId.IntHMI, script[0].GetParamType(0));
        }

        [Fact]
        public void PrintScriptParametersKeepTheirKinds()
        {
            var folder = NewFolder();
            var form = Build();
            var font = new LOGFONT { lfHeight = -33, lfWeight = 700, lfFaceName = "NORLETEC Sans Bold" };
            // form[0][0][1] is page 0, section 0, subsection 1; the script is added there and then
            // saved.
            var script = form[0][0][1].FormFunctions[(int)FunctionGroup.DrawBanner];
            script.Add(new FormFunction(FormFunctionId.SetFontEx, new FunctionParam(ParameterId.LogFont, font)));
            script.Add(new FormFunction(FormFunctionId.InsertBMP, new FunctionParam(ParameterId.Bitmap, new Bitmap(3, 2))));
            script.Add(new FormFunction(FormFunctionId.InsertBMPByFile, S(@"C:\logo.bmp")));
            script.Add(new FormFunction(FormFunctionId.DrawVLine, P(-50), P(1), P((int)LineType.Dotted)));
            form.Save(Path.Combine(folder, "X.frm"));

            // The form is reloaded from disk so that each parameter kind is checked after a full
            // save and load.
            var loaded = new Form(Path.Combine(folder, "X.frm"))[0][0][1].FormFunctions[(int)FunctionGroup.DrawBanner];

            var loadedFont = (LOGFONT)loaded[0].Params[0].Value;
            Assert.Equal(new object[] { -33, 700, "NORLETEC Sans Bold" }, new object[] { loadedFont.lfHeight, loadedFont.lfWeight, loadedFont.lfFaceName });
            Assert.Equal(new Size(3, 2), ((Bitmap)loaded[1].Params[0].Value).Size);
            Assert.Equal(@"C:\logo.bmp", loaded[2].Params[0].Value);
            // The third int of DrawVLine comes back typed as LineType, even though it was passed
            // in as an int.
            Assert.Equal(ParameterId.LineType, loaded[3].GetParamType(2));
            Assert.True(loaded[1].IsVisibleObject());
            // InsertBMP draws something visible, while SetFontEx only changes state, so only the
            // former counts as a visible object.
            Assert.False(loaded[0].IsVisibleObject());
        }

        [Fact]
        public void APeekReadsTheSummaryAndOnlyWhenAskedTheFields()
        {
            var folder = NewFolder();
            SaveTestForm(folder);
            var manager = new FormFileManager(folder);

            // Without the field flag, the peek fills the header fields but leaves TagPaths and
            // RawFields empty.
            var peek = manager.PeekFormByFormname("TestForm", false);
            var full = manager.PeekFormByFilename("TESTFORM.frm", true, true);

            Assert.Equal(new object[] { "TESTFORM", "Test form", "A test form", "TESTFORM,X", true }, new object[] { peek.FormId, peek.Name, peek.Description, peek.ActualCommandLine, peek.FormHeader.IsMain });
            Assert.Empty(peek.TagPaths);
            Assert.Empty(peek.RawFields);
            Assert.Contains(@"\DATA\TESTFORM\SUBJECT\ADDRESS", full.TagPaths);
            Assert.Equal(3, full.RawFields.Count);
        }

        [Fact]
        public void FormsAreFoundByIdAndInSubFoldersOnlyWhenAsked()
        {
            var folder = NewFolder();
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            SaveTestForm(Path.Combine(folder, "sub"));
            var manager = new FormFileManager(folder);

            // The form lives only in "sub", so nothing is listed until LookInSubFolders is turned
            // on.
            Assert.Empty(manager.FormFilenames);
            manager.LookInSubFolders = true;
            Assert.Equal("TESTFORM", manager.GetFormByFormId("testform").FormId);
            // Unknown ids, names and file names give null rather than throwing.
            Assert.Null(manager.GetFormByFormId("OTHER"));
            Assert.Null(manager.GetFormByFormname("OTHER"));
            Assert.Null(manager.GetFormByFilename("OTHER.frm"));
            // A folder that does not exist gives an empty list instead of an exception.
            Assert.Empty(new FormFileManager(Path.Combine(folder, "missing")).FormFilenames);
        }

        [Fact]
        public void FieldsAreGroupedByTheirTags()
        {
            var form = Build();

            var groups = form.FormGroupInfos.ToDictionary(g => g.FormGroup);

            Assert.Equal(2, form.GetFieldsForFormGroup(FormGroup.ComparableSalesGroup).Count());
            // Iteration 1 matches the fields under COMP_SALES_1; iteration 2 matches nothing in
            // this form.
            Assert.Equal(2, form.GetFieldsForFormGroup(FormGroup.ComparableSalesGroup, 1).Count());
            Assert.Empty(form.GetFieldsForFormGroup(FormGroup.ComparableSalesGroup, 2));
            Assert.Equal(new[] { 1, 1 }, new[] { groups[FormGroup.ComparableSalesGroup].MinimumIteration, groups[FormGroup.ComparableSalesGroup].MaximumIteration });
            // The subject group is not iterated, so its maximum iteration reads -1.
            Assert.Equal(-1, groups[FormGroup.SubjectGroup].MaximumIteration);
        }

        [Fact]
        public void ABadPageOrSectionIndexThrowsAFormException()
        {
            var form = Build();

            // Page 1 is past the form's single page, section -1 is negative, and subsection 2 is
            // past the two that Build makes; each throws FormException.
            Assert.Throws<FormException>(() => form[1]);
            Assert.Throws<FormException>(() => form[0][-1]);
            Assert.Throws<FormException>(() => form[0][0][2]);
        }
    }
}
