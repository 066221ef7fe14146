/*
 * Stand-in for the UI-control suite's rich tooltip: its lines, in order.
 */
using System.Collections.Generic;

namespace DevExpress.Utils {
	public partial class SuperToolTip {
		readonly ToolTipItemCollection items = new ToolTipItemCollection();
		public ToolTipItemCollection Items { get { return items; } }
	}
}
