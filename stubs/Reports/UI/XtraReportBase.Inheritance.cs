/*
 * Stand-in for the reporting engine's base of reports: the component types a report's own layout
 * holds.
 */
using System;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		public static readonly Type[] XRComponentTypes = { typeof(XRControl), typeof(XRPivotGridField) };
	}
}
