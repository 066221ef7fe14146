/*
 * Stand-in for the ribbon library's page group: a captioned set of item links on a page, with the
 * image it shows when collapsed.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class RibbonPageGroup : Component {
		readonly List<BarItem> itemLinks = new List<BarItem>();
		readonly DevExpress.Utils.ImageOptions imageOptions = new DevExpress.Utils.ImageOptions();
		public RibbonPageGroup() { }
		public RibbonPageGroup(string text) {
			Text = text;
		}
		public string Text { get; set; } = string.Empty;
		public string Name { get; set; } = string.Empty;
		public bool Visible { get; set; } = true;
		public List<BarItem> ItemLinks { get { return itemLinks; } }
		public DevExpress.Utils.ImageOptions ImageOptions { get { return imageOptions; } }
	}
}
