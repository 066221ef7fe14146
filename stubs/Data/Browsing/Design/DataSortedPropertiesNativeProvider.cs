/*
 * Stand-in for the data layer's field lister: the fields of a data source sorted by name.
 */
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data.Browsing.Design {
	public partial class DataSortedPropertiesNativeProvider : IPropertiesProvider {
		readonly IDataContextService dataContextService;
		readonly DataContextOptions options;
		public DataSortedPropertiesNativeProvider(IDataContextService dataContextService, DataContextOptions options, object typeSpecificService) {
			this.dataContextService = dataContextService;
			this.options = options;
		}
		public PropertyDescriptorCollection GetProperties(object dataSource, string dataMember) {
			DataContext context = dataContextService?.CreateDataContext(options) ?? new DataContext(options);
			return new PropertyDescriptorCollection(context.GetItemProperties(dataSource, dataMember).Cast<PropertyDescriptor>().OrderBy(p => p.Name).ToArray());
		}
	}
}
