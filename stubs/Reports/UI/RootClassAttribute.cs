/*
 * Stand-in for the reporting engine's mark of a report class that is the root of its hierarchy, not
 * inherited from another designed report.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public partial class RootClassAttribute : Attribute {
	}
}
