/*
 * Stand-in for a layout item: it shows or hides the control it holds and spans table columns.
 */
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout {
	public partial class LayoutControlItem {
		LayoutVisibility visibility;
		public LayoutControlItem(Control control) {
			Control = control;
		}
		public Control Control { get; set; }
		public LayoutVisibility Visibility {
			get { return visibility; }
			set {
				visibility = value;
				if(Control != null)
					Control.Visible = value != LayoutVisibility.Never;
			}
		}
		public partial class TableLayoutItemOptions {
			public int ColumnSpan { get; set; } = 1;
		}
	}
}
