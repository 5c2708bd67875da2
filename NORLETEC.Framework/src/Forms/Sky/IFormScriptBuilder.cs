/*
 * Collects display, location and size expressions, each with a default value and an int result,
 * then emits source text for a form id.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using System.Drawing;

	public interface IFormScriptBuilder
	{
		int AddOnDisplay(string expression, bool defaultValue);
		int AddOnLocation(string expression, Point defaultValue);
		int AddOnSize(string expression, Size defaultValue);

		string CreateSource(string formId);
	}
}
