/*
 * Stand-in for the UI suite's event data that lets a list show an item under another text.
 */
using System;

namespace DevExpress.XtraEditors.Drawing {
	public partial class CustomItemDisplayTextEventArgs : EventArgs {
		public CustomItemDisplayTextEventArgs(object item, string displayText) {
			Item = item;
			DisplayText = displayText;
		}
		public object Item { get; }
		public string DisplayText { get; set; }
	}
}
