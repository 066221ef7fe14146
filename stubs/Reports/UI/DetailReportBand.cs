/*
 * Stand-in for the reporting engine's detail report band: a nested report at a nesting level.
 */
namespace DevExpress.XtraReports.UI {
	public partial class DetailReportBand : XtraReportBase {
		public override BandKind BandKind { get { return BandKind.DetailReport; } }
		public int Level { get; set; }
	}
}
