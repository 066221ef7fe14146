/*
 * Stand-in for the UI suite's context buttons of a control, telling the control of each one added.
 */
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Utils {
	public partial class ContextItemCollection : Collection<ContextItem> {
		internal event EventHandler ItemAdded;
		protected override void InsertItem(int index, ContextItem item) {
			base.InsertItem(index, item);
			ItemAdded?.Invoke(this, EventArgs.Empty);
		}
	}
}
