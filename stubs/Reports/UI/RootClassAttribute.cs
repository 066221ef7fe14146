/*
 * Stand-in for the reporting engine's mark of a report class that is a root (not inherited) class.
 */
using System;

namespace DevExpress.XtraReports.UI {
	[AttributeUsage(AttributeTargets.Class, Inherited = false)]
	public partial class RootClassAttribute : Attribute {
	}
}
