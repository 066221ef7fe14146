/*
 * Stand-in for the vertical grid library's arguments of a row menu about to show: the row and the menu.
 */
using System;
using DevExpress.Utils.Menu;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class PopupMenuShowingEventArgs : EventArgs {
		public PopupMenuShowingEventArgs(BaseRow row, DXPopupMenu menu) {
			Row = row;
			Menu = menu;
		}
		public BaseRow Row { get; private set; }
		public DXPopupMenu Menu { get; private set; }
	}
	public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);
}
