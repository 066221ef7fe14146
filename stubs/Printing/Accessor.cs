/*
 * Stand-in for the printing library's property lookup helper.
 */
using System.ComponentModel;

namespace DevExpress.XtraPrinting {
	public static partial class Accessor {
		public static PropertyDescriptor GetPropertyDescriptor(object component, string propertyName) {
			return component != null ? TypeDescriptor.GetProperties(component)[propertyName] : null;
		}
	}
}
