/*
 * Stand-in for the reporting engine's attribute naming the property a field dropped on a control
 * binds to.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[AttributeUsage(AttributeTargets.Class)]
	public partial class DefaultBindablePropertyAttribute : Attribute {
		public DefaultBindablePropertyAttribute(string name) {
			Name = name;
		}
		public string Name { get; }
	}
}
