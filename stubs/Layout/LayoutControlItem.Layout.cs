/*
 * Stand-in for a layout item: made empty and given its control later, placed by its group, and
 * the table cell it takes.
 */
using System.Drawing;

namespace DevExpress.XtraLayout {
	public partial class LayoutControlItem : BaseLayoutItem {
		public LayoutControlItem() {
		}
		internal override void Arrange(Rectangle bounds) {
			if(Control != null)
				Control.Bounds = new Rectangle(bounds.X + Padding.Left, bounds.Y + Padding.Top, System.Math.Max(0, bounds.Width - Padding.Left - Padding.Right), System.Math.Max(0, bounds.Height - Padding.Top - Padding.Bottom));
		}
		public partial class TableLayoutItemOptions {
			public int ColumnIndex { get; set; }
			public int RowIndex { get; set; }
		}
	}
}
