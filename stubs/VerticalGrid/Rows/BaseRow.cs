/*
 * Stand-in for the vertical grid library's row of a property grid: the property it shows, the row
 * whose value holds that property, its settings, the settings of its sub-property rows and its
 * visibility.
 */
using System.ComponentModel;

namespace DevExpress.XtraVerticalGrid.Rows {
	public partial class BaseRow {
		public BaseRow(PropertyDescriptor descriptor, string fieldName) {
			Descriptor = descriptor;
			Properties = new RowProperties(fieldName, descriptor.DisplayName);
		}
		internal PropertyDescriptor Descriptor { get; private set; }
		internal BaseRow ParentRow { get; set; }
		public RowProperties Properties { get; private set; }
		public bool Visible { get; set; } = true;
		public RowProperties GetRowProperties(string fieldName) {
			if(fieldName == Properties.FieldName)
				return Properties;
			string prefix = Properties.FieldName + ".";
			if(fieldName == null || !fieldName.StartsWith(prefix))
				return null;
			PropertyDescriptor child = Descriptor.GetChildProperties()[fieldName.Substring(prefix.Length)];
			return child != null ? new RowProperties(fieldName, child.DisplayName) : null;
		}
	}
}
