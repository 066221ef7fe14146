/*
 * Stand-in for the UI-control suite's rich tooltip: its lines, in order.
 */
using System.Collections.Generic;

namespace DevExpress.Utils {
	public partial class SuperToolTip {
		readonly List<ToolTipItem> items = new List<ToolTipItem>();
		public List<ToolTipItem> Items { get { return items; } }
	}
}
