/*
 * Stand-in for the bars library's command item: a caption, an enabled state, a paint style and a
 * click event that PerformClick raises.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraBars {
	public partial class BarItem : Component {
		public string Caption { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public bool Enabled { get; set; } = true;
		public BarItemPaintStyle PaintStyle { get; set; }
		public event ItemClickEventHandler ItemClick;
		public void PerformClick() {
			if(Enabled)
				ItemClick?.Invoke(this, new ItemClickEventArgs(this));
		}
	}
}
