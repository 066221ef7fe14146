/*
 * Stand-in for the UI suite's event data of a change made to an edited collection.
 */
using System;

namespace DevExpress.Utils.Design.Internal {
	public partial class CollectionChangedEventArgs : EventArgs {
		public CollectionChangedEventArgs(CollectionAction action, object item) {
			Action = action;
			Item = item;
		}
		public CollectionAction Action { get; }
		public object Item { get; }
	}
}
