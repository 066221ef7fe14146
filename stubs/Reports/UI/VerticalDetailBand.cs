/*
 * Stand-in for the reporting engine's VerticalDetail band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class VerticalDetailBand : VerticalBand {
		public override BandKind BandKind { get { return BandKind.VerticalDetail; } }
	}
}
