/*
 * Stand-in for the reporting engine's report: whether its layout runs right to left.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XtraReport {
		public bool RightToLeftLayoutActual { get; set; }
	}
}
