/*
 * Turns a form, given either loaded or by file name, into a FormDefinition.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	public interface IFormDefinitionConverter
	{
		FormDefinition FromForm(string formFilename);
		FormDefinition FromForm(IForm form);
	}
}
