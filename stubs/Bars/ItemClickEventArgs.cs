/*
 * Stand-in for the bars library's arguments of a command item's click.
 */
using System;

namespace DevExpress.XtraBars {
	public partial class ItemClickEventArgs : EventArgs {
		public ItemClickEventArgs(BarItem item) {
			Item = item;
		}
		public BarItem Item { get; private set; }
	}
}
