/*
 * Stand-in for the reporting engine's VerticalTotal band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalTotalBand : VerticalBand {
		public override BandKind BandKind { get { return BandKind.VerticalTotal; } }
	}
}
