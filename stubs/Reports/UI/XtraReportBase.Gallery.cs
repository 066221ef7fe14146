/*
 * Stand-in for the reporting engine's report: it holds bands, not controls.
 */
using System;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		public override bool CanAddControl(Type controlType, XRControl control) {
			return false;
		}
	}
}
