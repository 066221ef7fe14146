/*
 * Stand-in for the UI suite's event data of a context button whose value the user changed.
 */
using System;

namespace DevExpress.Utils {
	public partial class ContextButtonValueEventArgs : EventArgs {
		public ContextButtonValueEventArgs(ContextItem item, object value) {
			Item = item;
			Value = value;
		}
		public ContextItem Item { get; }
		public object Value { get; }
	}
}
