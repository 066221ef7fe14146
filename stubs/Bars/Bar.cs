/*
 * Stand-in for the bars library's toolbar: a named bar holding links to items.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraBars {
	public partial class Bar : Component {
		readonly List<BarItem> itemLinks = new List<BarItem>();
		public string BarName { get; set; } = string.Empty;
		public string Text { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public List<BarItem> ItemLinks { get { return itemLinks; } }
	}
}
