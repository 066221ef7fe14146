/*
 * Stand-in for the reporting engine's property setter: sets a property through its descriptor, so
 * a designer host hears of the change.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Native {
	public static partial class XRAccessor {
		public static void ChangeProperty(object component, string propertyName, object value) {
			PropertyDescriptor property = TypeDescriptor.GetProperties(component)[propertyName];
			property.SetValue(component, System.Convert.ChangeType(value, property.PropertyType));
		}
	}
}
