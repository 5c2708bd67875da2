/*
 * Renders a single form page by sending its content to an abstract canvas.
 */
namespace NORLETEC.Framework.Forms.Sky
{
	public interface IPageRenderer
	{
		void Render(IPage page, IAbstractCanvas canvas);
	}
}
