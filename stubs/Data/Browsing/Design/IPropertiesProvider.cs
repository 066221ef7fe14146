/*
 * Stand-in for the data layer's contract of what lists the fields of a data source.
 */
using System.ComponentModel;

namespace DevExpress.Data.Browsing.Design {
	public interface IPropertiesProvider {
		PropertyDescriptorCollection GetProperties(object dataSource, string dataMember);
	}
}
