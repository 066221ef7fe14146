/*
 * Stand-in for the printing layer's data of drawing a brick: the surface, the brick and its bounds.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraPrinting {
	public partial class DrawEventArgs : EventArgs {
		public DrawEventArgs(IGraphics uniGraphics, VisualBrick brick, RectangleF bounds) {
			UniGraphics = uniGraphics;
			Brick = brick;
			Bounds = bounds;
		}
		public IGraphics UniGraphics { get; }
		public VisualBrick Brick { get; }
		public RectangleF Bounds { get; }
	}
}
