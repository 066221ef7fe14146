/*
 * Stand-in part of the data layer's data context helper: the properties its context shows for a
 * data member, less those a filter rejects.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DevExpress.Data.Browsing;

namespace DevExpress.DataAccess.Native.Data {
	public partial class DataContextUtils {
		readonly DataContext context;
		public DataContextUtils(DataContext context) {
			this.context = context;
		}
		public PropertyDescriptorCollection GetDisplayedProperties(object dataSource, string dataMember, Func<PropertyDescriptor, bool> filter) {
			PropertyDescriptor[] properties = context.GetItemProperties(dataSource, dataMember).Cast<PropertyDescriptor>().Where(property => property.IsBrowsable && (filter == null || filter(property))).ToArray();
			return new PropertyDescriptorCollection(properties);
		}
	}
}
