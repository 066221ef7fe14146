/*
 * Stand-in for the reporting engine's helpers on band kinds.
 */
namespace DevExpress.XtraReports.UI {
	public static partial class BandKindExtensions {
		public static bool IsGroupBand(this BandKind kind) {
			return kind == BandKind.GroupHeader || kind == BandKind.GroupFooter;
		}
	}
}
