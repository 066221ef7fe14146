/*
 * Stand-in for the reporting engine's attribute placing a property on a property grid tab.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[AttributeUsage(AttributeTargets.Property)]
	public partial class PropertyGridTabAttribute : Attribute {
		public PropertyGridTabAttribute(string tab) : this(tab, false) {
		}
		public PropertyGridTabAttribute(string tab, bool showRootProperty) {
			Tab = tab;
			ShowRootProperty = showRootProperty;
		}
		public string Tab { get; private set; }
		public bool ShowRootProperty { get; private set; }
	}
}
