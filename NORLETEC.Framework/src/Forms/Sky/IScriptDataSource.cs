/*
 * Supplies option values to scripts by name, with int, bool and string overloads that each take a
 * default value.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using System.ComponentModel;

	public interface IScriptDataSource
	{
		[Description("return a integer option value.")]
		int OptionValue(string name, int defaultValue);

		[Description("return a boolean option value.")]
		bool OptionValue(string name, bool defaultValue);

		[Description("return a string option value.")]
		string OptionValue(string name, string defaultValue);
	}
}
