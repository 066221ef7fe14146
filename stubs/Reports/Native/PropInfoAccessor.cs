/*
 * Stand-in for the reporting engine's property helpers: sets a named property of an object from
 * the resource of the given name, when the resource set holds one.
 */
using System.ComponentModel;
using System.Resources;

namespace DevExpress.XtraReports.Native {
	public static partial class PropInfoAccessor {
		public static void SetPropertyFromResource(ResourceSet resourceSet, string resourceName, object obj, string propertyName) {
			object value = resourceSet.GetObject(resourceName);
			PropertyDescriptor property = TypeDescriptor.GetProperties(obj)[propertyName];
			if(value != null && property != null)
				property.SetValue(obj, value);
		}
	}
}
