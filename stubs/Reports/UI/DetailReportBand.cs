/*
 * Stand-in for the reporting engine's detail report band: a report band nested in a report.
 */
namespace DevExpress.XtraReports.UI {
	public partial class DetailReportBand : XtraReportBase {
		public override BandKind BandKind { get { return BandKind.DetailReport; } }
	}
}
