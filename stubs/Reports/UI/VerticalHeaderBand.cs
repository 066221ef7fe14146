/*
 * Stand-in for the reporting engine's VerticalHeader band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalHeaderBand : VerticalBand {
		public override BandKind BandKind { get { return BandKind.VerticalHeader; } }
	}
}
