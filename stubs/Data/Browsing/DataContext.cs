/*
 * Stand-in for the data layer's data context: the properties of a data source along a member path.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Data.Browsing {
	public partial class DataContext {
		public DataContext(DataContextOptions options) {
			Options = options;
		}
		public DataContextOptions Options { get; private set; }
		public virtual PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
			if(dataSource == null)
				return PropertyDescriptorCollection.Empty;
			return ListBindingHelper.GetListItemProperties(dataSource, dataMember, null);
		}
	}
}
