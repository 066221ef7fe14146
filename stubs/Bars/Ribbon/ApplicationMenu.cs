/*
 * Stand-in for the ribbon library's application menu: the links dropped down by the ribbon's
 * application button.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraBars.Ribbon {
	public partial class ApplicationMenu : Component {
		readonly List<BarItem> itemLinks = new List<BarItem>();
		public RibbonControl Ribbon { get; set; }
		public List<BarItem> ItemLinks { get { return itemLinks; } }
	}
}
