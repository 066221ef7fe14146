/*
 * Stand-in for the printing layer's drawing surface over a GDI+ graphics.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public partial class GdiGraphics : IGraphics {
		public GdiGraphics(Graphics graphics) {
			Graphics = graphics;
		}
		public Graphics Graphics { get; }
	}
}
