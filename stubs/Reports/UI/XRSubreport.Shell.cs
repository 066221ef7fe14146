/*
 * Stand-in for the reporting engine's subreport control: a control showing another report.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRSubreport {
		public XtraReport ReportSource { get; set; }
	}
}
