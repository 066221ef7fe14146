/*
 * Data of a property value change in an editor: the name of the property that changed.
 */
using System;

namespace DevExpress.XtraReports.Design {
	public class PropertyValueChangedEventArgs : EventArgs {
		public PropertyValueChangedEventArgs(string propertyName) {
			PropertyName = propertyName;
		}
		public string PropertyName { get; private set; }
	}
}
