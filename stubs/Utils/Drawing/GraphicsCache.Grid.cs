/*
 * Stand-in for the suite's drawing cache: a rectangle outline drawn with a pen.
 */
using System.Drawing;

namespace DevExpress.Utils.Drawing {
	public partial class GraphicsCache {
		public void DrawRectangle(Pen pen, Rectangle rect) {
			Graphics.DrawRectangle(pen, rect);
		}
	}
}
