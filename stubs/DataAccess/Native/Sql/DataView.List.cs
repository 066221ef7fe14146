/*
 * Stand-in for the data layer's view of a query result: a typed list whose items have its columns
 * as properties.
 */
using System.ComponentModel;

namespace DevExpress.DataAccess.Native.Sql {
	public partial class DataView : ITypedList {
		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors) {
			return listAccessors == null || listAccessors.Length == 0 ? new PropertyDescriptorCollection(ColumnDescriptors.ToArray()) : PropertyDescriptorCollection.Empty;
		}
		public string GetListName(PropertyDescriptor[] listAccessors) {
			return string.Empty;
		}
	}
}
