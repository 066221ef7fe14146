/*
 * Stand-in for the reporting engine's band that continues another band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class SubBand : Band {
		public override BandKind BandKind { get { return BandKind.SubBand; } }
	}
}
