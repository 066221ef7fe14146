/*
 * Stand-in for the reporting engine's base of controls drawn across bands, from a start band to
 * an end band.
 */
namespace DevExpress.XtraReports.UI {
	public abstract partial class XRCrossBandControl : XRControl {
		public Band StartBand { get; set; }
		public Band EndBand { get; set; }
	}
}
