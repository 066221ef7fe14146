/*
 * Stand-in for the UI suite's event data of the item selected in a collection editor's list.
 */
using System;

namespace DevExpress.Utils.Design.Internal {
	public partial class SelectedItemChangedEventArgs : EventArgs {
		public SelectedItemChangedEventArgs(object selectedItem) {
			SelectedItem = selectedItem;
		}
		public object SelectedItem { get; }
	}
}
