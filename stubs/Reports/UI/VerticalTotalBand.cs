/*
 * Stand-in for the reporting engine's vertical total band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalTotalBand : Band {
		public override BandKind BandKind { get { return BandKind.VerticalTotal; } }
	}
}
