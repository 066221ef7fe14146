/*
 * Stand-in for the reporting engine's band kinds: the kinds of the vertical bands.
 */
namespace DevExpress.XtraReports.UI {
	public static partial class BandKindExtensions {
		public static bool IsVerticalBand(this BandKind kind) {
			return kind == BandKind.VerticalHeader || kind == BandKind.VerticalDetail || kind == BandKind.VerticalTotal;
		}
	}
}
