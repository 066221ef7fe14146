/*
 * Stand-in for the reporting engine's GroupFooter band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupFooterBand : GroupBand {
		public override BandKind BandKind { get { return BandKind.GroupFooter; } }
	}
}
