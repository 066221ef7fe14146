/*
 * Stand-in for the reporting engine's collection of bands: the first band of a kind, or null.
 */
namespace DevExpress.XtraReports.UI {
	public partial class BandCollection {
	}
}
