/*
 * Stand-in for the reporting engine's target of a band template: what to do and where (the band
 * replaced or the report a band is inserted into).
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.ReportGallery {
	public partial class TargetInfo {
		public TargetAction Action { get; }
		public XRControl Target { get; }
		public TargetInfo(TargetAction action, XRControl target) {
			Action = action;
			Target = target;
		}
	}
}
