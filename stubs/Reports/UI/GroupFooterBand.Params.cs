/*
 * Stand-in for the reporting engine's group footer band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupFooterBand {
		public override BandKind BandKind { get { return BandKind.GroupFooter; } }
	}
}
