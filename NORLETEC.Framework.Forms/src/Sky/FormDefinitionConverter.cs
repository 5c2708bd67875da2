/*
 * Converts a form into a FormDefinition. Form-level and header values are copied first. Then each
 * page is rendered onto one shared CaptureCanvas, and the captured page definition is numbered,
 * linked to the parent definition and added.
 */
namespace NORLETEC.Framework.Forms.Sky
{
    public class FormDefinitionConverter : IFormDefinitionConverter
    {
        public FormDefinition FromForm( string formFilename )
        {
            // Opens the form from the named file and converts it through the IForm overload.
            return FromForm( new Form( formFilename ) );
        }

        public FormDefinition FromForm( IForm form )
        {
            var definition = new FormDefinition
                                {
                                    Id = form.FormId,
                                    Description = form.Description,
                                    CommonRoot = form.CommonRoot,
                                    DesignCommandLine = form.ActualCommandLine,

                                    // Header Information
                                    Icon = form.Header.Icon,
                                    IsMain = form.Header.IsMain,
                                    IsReplicated = form.Header.IsReplicated,
                                    IsSupplemental = form.Header.IsSupplemental
                                };

            var canvas = new CaptureCanvas();
            IPageRenderer renderer = new PageRenderer();

            var pageNumber = 1;
            foreach ( var page in form.Pages )
            {
                // The same canvas is reused for every page. Since CaptureCanvas.Begin replaces
                // PageDefinition, each added page definition is a separate object only if
                // rendering a page begins the canvas again.
                renderer.Render( page, canvas );
                canvas.PageDefinition.Parent = definition;
                // Page numbers start at 1 and follow the order of form.Pages.
                canvas.PageDefinition.PageNumber = pageNumber++;
                definition.Add( canvas.PageDefinition );
            }

            return definition;
        }
    }
}
