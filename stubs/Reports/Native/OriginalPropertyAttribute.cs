/*
 * Stand-in for the reporting engine's attribute naming the property a wrapping descriptor stands
 * for.
 */
using System;

namespace DevExpress.XtraReports.Native {
	public partial class OriginalPropertyAttribute : Attribute {
		public OriginalPropertyAttribute(string name) {
			Name = name;
		}
		public string Name { get; private set; }
	}
}
