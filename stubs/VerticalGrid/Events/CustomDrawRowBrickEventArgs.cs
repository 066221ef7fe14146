/*
 * Stand-in for the vertical grid library's arguments of drawing a row brick: the row, the cache and bounds, its skin element, and the default drawing.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class CustomDrawRowBrickEventArgs : EventArgs {
		readonly Action defaultDraw;
		public CustomDrawRowBrickEventArgs(BaseRow row, GraphicsCache cache, Rectangle brickBounds, RowBrickInfo rowBrickInfo, Action defaultDraw) {
			Row = row;
			Cache = cache;
			BrickBounds = brickBounds;
			RowBrickInfo = rowBrickInfo;
			this.defaultDraw = defaultDraw;
		}
		public BaseRow Row { get; private set; }
		public GraphicsCache Cache { get; private set; }
		public Rectangle BrickBounds { get; private set; }
		public RowBrickInfo RowBrickInfo { get; private set; }
		public bool Handled { get; set; }
		public void DefaultDraw() {
			defaultDraw();
		}
	}
	public delegate void CustomDrawRowBrickEventHandler(object sender, CustomDrawRowBrickEventArgs e);
}
