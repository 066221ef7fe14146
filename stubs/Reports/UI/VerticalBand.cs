/*
 * Stand-in for the reporting engine's base of the bands that print across the page.
 */
namespace DevExpress.XtraReports.UI {
	public abstract partial class VerticalBand : Band {
	}
}
