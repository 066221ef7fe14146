/*
 * Stand-in for the vertical grid library's arguments of drawing a row value cell: the row, the cache and the cell editor settings a handler may restyle.
 */
using System;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class CustomDrawRowValueCellEventArgs : EventArgs {
		public CustomDrawRowValueCellEventArgs(BaseRow row, GraphicsCache cache, Rectangle bounds, RepositoryItem item) {
			Row = row;
			Cache = cache;
			Bounds = bounds;
			Item = item;
		}
		public BaseRow Row { get; private set; }
		public GraphicsCache Cache { get; private set; }
		public Rectangle Bounds { get; private set; }
		public RepositoryItem Item { get; private set; }
	}
	public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}
