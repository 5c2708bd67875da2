/*
 * Adds compiled script source per form id and calls its methods by integer id against a data
 * source, with caller-supplied defaults.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using System.Drawing;
	using System.CodeDom.Compiler;

	public interface IFormScriptHost
	{
		/// <summary>
		/// Returns the CodeDom CompilerResults for the added source, so callers can inspect compile
		/// errors.
		/// </summary>
		CompilerResults AddScript(string formId, string scriptSource);
		bool CallOnDisplay(IScriptDataSource dataSource, string formId, int methodId);
		bool CallOnDisplay(IScriptDataSource dataSource, string formId, int methodId, bool defaultValue);
		Point CallOnLocation(IScriptDataSource dataSource, string formId, int methodId, Point defaultValue);
		Size CallOnSize(IScriptDataSource dataSource, string formId, int methodId, Size defaultValue);
	}
}
