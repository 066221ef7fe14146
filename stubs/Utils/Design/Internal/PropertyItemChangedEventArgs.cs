/*
 * Stand-in for the UI suite's event data of a property of an edited collection item set in the
 * collection editor's property grid.
 */
using System;

namespace DevExpress.Utils.Design.Internal {
	public partial class PropertyItemChangedEventArgs : EventArgs {
		public PropertyItemChangedEventArgs(object item, string propertyName) {
			Item = item;
			PropertyName = propertyName;
		}
		public object Item { get; }
		public string PropertyName { get; }
	}
}
