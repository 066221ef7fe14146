/*
 * Stand-in for the data layer's display name looked up by a resource key: the name is the key's
 * last part, split into words (a key ending in FieldName gives "Field Name").
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;

namespace DevExpress.Data {
	[AttributeUsage(AttributeTargets.All)]
	public partial class DXDisplayNameAttribute : DisplayNameAttribute {
		public DXDisplayNameAttribute(Type resourceFinder, string resourceName)
			: base(Regex.Replace(resourceName.Substring(resourceName.LastIndexOf('.') + 1), "(?<=[a-z])(?=[A-Z])", " ")) {
		}
	}
}
