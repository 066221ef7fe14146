/*
 * Stand-in for the UI suite's event data of a change about to be made to an edited collection.
 */
using System;

namespace DevExpress.Utils.Design.Internal {
	public partial class CollectionChangingEventArgs : EventArgs {
		public CollectionChangingEventArgs(CollectionAction action, object item) {
			Action = action;
			Item = item;
		}
		public CollectionAction Action { get; }
		public object Item { get; }
	}
}
