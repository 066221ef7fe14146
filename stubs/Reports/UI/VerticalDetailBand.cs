/*
 * Stand-in for the reporting engine's vertical detail band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalDetailBand : Band {
		public override BandKind BandKind { get { return BandKind.VerticalDetail; } }
	}
}
