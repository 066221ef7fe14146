/*
 * Stand-in for the reporting engine's expression helpers: the property a property path of a
 * control names.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.Expressions.Native {
	public static partial class ExpressionBindingHelper {
		public static PropertyDescriptor GetProperty(object instance, string propertyPath) {
			PropertyDescriptor property = null;
			foreach(string part in (propertyPath ?? string.Empty).Split('.')) {
				if(instance == null)
					return null;
				property = TypeDescriptor.GetProperties(instance)[part];
				if(property == null)
					return null;
				instance = property.GetValue(instance);
			}
			return property;
		}
	}
}
