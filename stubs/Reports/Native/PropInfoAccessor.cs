/*
 * Stand-in for the reporting engine's property helpers: a descriptor of a named property of a
 * type, with the given attributes.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public static partial class PropInfoAccessor {
		public static PropertyDescriptor CreateProperty(Type componentType, string name, Attribute[] attributes) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(componentType)[name];
			return TypeDescriptor.CreateProperty(componentType, property, attributes);
		}
	}
}
