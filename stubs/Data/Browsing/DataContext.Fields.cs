/*
 * Stand-in for the data layer's data context: the type of a field, the list that holds it, and
 * whether a type holds an image.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Data.Browsing {
	public partial class DataContext {
		public static bool IsImageType(Type type) {
			return type != null && typeof(Image).IsAssignableFrom(type);
		}
		public Type GetPropertyType(object dataSource, string dataMember) {
			if(string.IsNullOrEmpty(dataMember))
				return null;
			int dot = dataMember.LastIndexOf('.');
			string listMember = dot < 0 ? string.Empty : dataMember.Substring(0, dot);
			PropertyDescriptor property = GetItemProperties(dataSource, listMember).Find(dataMember.Substring(dot + 1), false);
			return property != null ? property.PropertyType : null;
		}
		public string GetListPath(object dataSource, string dataMember) {
			if(string.IsNullOrEmpty(dataMember))
				return string.Empty;
			int dot = dataMember.LastIndexOf('.');
			return dot < 0 ? string.Empty : dataMember.Substring(0, dot);
		}
	}
}
