/*
 * Stand-in for the reporting engine's GroupHeader band.
 */
namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand : GroupBand {
		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
	}
}
