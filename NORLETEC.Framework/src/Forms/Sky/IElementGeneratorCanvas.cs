/*
 * Canvas variant that also exposes a PageDefinition alongside the drawing calls.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	using NORLETEC.Framework.Forms;

	public interface IElementGeneratorCanvas : IAbstractCanvas
	{
		PageDefinition PageDefinition
		{
			get;
		}
	}
}
