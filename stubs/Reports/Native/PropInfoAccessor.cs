/*
 * Stand-in for the reporting engine's property helpers: a descriptor of a named property of a
 * type, with the given attributes; and setting a named property of an object from the resource of
 * the given name, when the resource set holds one.
 */
using System.ComponentModel;
using System.Resources;
using System;

namespace DevExpress.XtraReports.Native {
	public static partial class PropInfoAccessor {
		public static PropertyDescriptor CreateProperty(Type componentType, string name, Attribute[] attributes) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(componentType)[name];
			return TypeDescriptor.CreateProperty(componentType, property, attributes);
		}
		public static void SetPropertyFromResource(ResourceSet resourceSet, string resourceName, object obj, string propertyName) {
			object value = resourceSet.GetObject(resourceName);
			PropertyDescriptor property = TypeDescriptor.GetProperties(obj)[propertyName];
			if(value != null && property != null)
				property.SetValue(obj, value);
		}
	}
}
