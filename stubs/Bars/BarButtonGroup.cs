/*
 * Stand-in for the bars library's group of buttons shown side by side.
 */
using System.Collections.Generic;

namespace DevExpress.XtraBars {
	public partial class BarButtonGroup : BarItem {
		readonly List<BarItem> itemLinks = new List<BarItem>();
		public List<BarItem> ItemLinks { get { return itemLinks; } }
	}
}
