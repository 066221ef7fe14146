/*
 * Stand-in for the reporting engine's helpers on band kinds: the kinds of the bands that print
 * across the page.
 */
namespace DevExpress.XtraReports.UI {
	public static partial class BandKindExtensions {
		public static bool IsVerticalBand(this BandKind kind) {
			return kind == BandKind.VerticalHeader || kind == BandKind.VerticalDetail || kind == BandKind.VerticalTotal;
		}
	}
}
