/*
 * Stand-in for the printing library's display name of a type: its DisplayName attribute, or else
 * its name.
 */
using System;
using System.ComponentModel;

namespace DevExpress.XtraPrinting.Native {
	public static partial class DisplayTypeNameHelper {
		public static string GetDisplayTypeName(Type type) {
			DisplayNameAttribute attribute = (DisplayNameAttribute)TypeDescriptor.GetAttributes(type)[typeof(DisplayNameAttribute)];
			return attribute != null && !string.IsNullOrEmpty(attribute.DisplayName) ? attribute.DisplayName : type.Name;
		}
	}
}
