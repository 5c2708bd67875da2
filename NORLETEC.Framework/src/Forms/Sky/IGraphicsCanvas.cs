/*
 * Canvas variant that is handed a System.Drawing Graphics object to draw on.
 */
using System.Drawing;

namespace NORLETEC.Framework.Forms.Sky
{
	public interface IGraphicsCanvas : IAbstractCanvas
	{
		void InitGraphics(Graphics g);
	}
}
