/*
 * Stand-in for the vertical grid library's property grid: it shows the properties of the selected
 * objects as rows, and RetrieveFields rebuilds those rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class PropertyGridControl : VGridControlBase {
		object[] selectedObjects = new object[0];
		public object SelectedObject {
			get { return selectedObjects.Length > 0 ? selectedObjects[0] : null; }
			set { SelectedObjects = value != null ? new object[] { value } : new object[0]; }
		}
		public object[] SelectedObjects {
			get { return selectedObjects; }
			set {
				selectedObjects = value ?? new object[0];
				RetrieveFields();
			}
		}
		protected override PropertyDescriptorCollection GetRowProperties() {
			if(selectedObjects.Length == 0)
				return PropertyDescriptorCollection.Empty;
			PropertyDescriptorCollection properties = selectedObjects.Length == 1 ? TypeDescriptor.GetProperties(selectedObjects[0]) : TypeDescriptor.GetProperties(selectedObjects[0].GetType());
			object instance = selectedObjects.Length == 1 ? selectedObjects[0] : selectedObjects;
			return FilterRowProperties(instance, instance, properties);
		}
	}
}
