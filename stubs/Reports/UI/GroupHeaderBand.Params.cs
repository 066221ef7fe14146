/*
 * Stand-in for the reporting engine's group header band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand {
		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
	}
}
