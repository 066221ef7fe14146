/*
 * Stand-in for the vertical grid library's arguments of a change of the selected tab.
 */
using System;

namespace DevExpress.XtraVerticalGrid.Events {
	public partial class SelectedTabChangedEventArgs : EventArgs {
		public SelectedTabChangedEventArgs(Tab oldTab, Tab newTab) {
			OldTab = oldTab;
			NewTab = newTab;
		}
		public Tab OldTab { get; private set; }
		public Tab NewTab { get; private set; }
	}
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);
}
