/*
 * Stand-in for the bars library's bar manager: the component holding every command item of a form.
 */
using System.ComponentModel;

namespace DevExpress.XtraBars {
	public partial class BarManager : Component {
		readonly BarItems items = new BarItems();
		public BarItems Items { get { return items; } }
	}
}
