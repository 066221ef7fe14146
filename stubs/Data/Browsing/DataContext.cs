/*
 * Stand-in for the data layer's data context: the fields of a data source along a member path,
 * reading through typed lists, list sources and lists to their items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DevExpress.Data.Browsing {
	public partial class DataContext : IDisposable {
		public DataContext(DataContextOptions options) {
			Options = options;
		}
		public DataContextOptions Options { get; private set; }
		public virtual PropertyDescriptorCollection GetItemProperties(object dataSource, string dataMember) {
			return GetListItemProperties(dataSource, dataMember);
		}
		public static PropertyDescriptorCollection GetListItemProperties(object dataSource, string dataMember) {
			if(dataSource == null)
				return PropertyDescriptorCollection.Empty;
			PropertyDescriptorCollection properties = GetSourceProperties(dataSource);
			if(string.IsNullOrEmpty(dataMember))
				return properties;
			ITypedList typedList = dataSource as ITypedList ?? (dataSource is IListSource ? ((IListSource)dataSource).GetList() as ITypedList : null);
			List<PropertyDescriptor> path = new List<PropertyDescriptor>();
			foreach(string part in dataMember.Split('.')) {
				PropertyDescriptor property = properties.Find(part, false);
				if(property == null)
					return PropertyDescriptorCollection.Empty;
				path.Add(property);
				properties = typedList != null ? typedList.GetItemProperties(path.ToArray()) : GetTypeProperties(property.PropertyType);
			}
			return properties;
		}
		static PropertyDescriptorCollection GetSourceProperties(object source) {
			if(source is ITypedList typedList)
				return typedList.GetItemProperties(null);
			if(source is IListSource listSource)
				return GetSourceProperties(listSource.GetList());
			if(source is IList list && list.Count > 0)
				return TypeDescriptor.GetProperties(list[0]);
			if(source is Type type)
				return GetTypeProperties(type);
			return GetTypeProperties(source.GetType());
		}
		static PropertyDescriptorCollection GetTypeProperties(Type type) {
			if(type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type)) {
				Type itemType = type.IsArray ? type.GetElementType() : type.GetGenericArguments().FirstOrDefault();
				if(itemType != null)
					return TypeDescriptor.GetProperties(itemType);
			}
			return TypeDescriptor.GetProperties(type);
		}
		public void Dispose() {
		}
	}
}
