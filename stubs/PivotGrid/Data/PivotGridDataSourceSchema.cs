/*
 * Stand-in for the schema of a pivot grid's data: the fields of a list data source (a data member
 * of it when given), by name, and the caption of each, its display name.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid.Data {
	public partial class PivotGridDataSourceSchema : IPivotGridDataSource {
		readonly PropertyDescriptorCollection properties;
		public PivotGridDataSourceSchema(object dataSource, string dataMember) {
			object list = dataSource != null && !string.IsNullOrEmpty(dataMember) ? ListBindingHelper.GetList(dataSource, dataMember) : dataSource;
			properties = list != null ? ListBindingHelper.GetListItemProperties(list) : new PropertyDescriptorCollection(null);
		}
		PivotGridDataSourceSchema IPivotGridDataSource.Schema { get { return this; } }
		public string[] GetFieldList() {
			return properties.Cast<PropertyDescriptor>().Select(x => x.Name).ToArray();
		}
		public string GetLocalizedFieldCaption(string fieldName) {
			PropertyDescriptor property = properties.Find(fieldName, false);
			return property != null ? property.DisplayName : fieldName;
		}
	}
}
