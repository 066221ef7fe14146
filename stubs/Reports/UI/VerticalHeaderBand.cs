/*
 * Stand-in for the reporting engine's vertical header band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.VerticalHeader; } }
	}
}
