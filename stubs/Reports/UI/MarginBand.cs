/*
 * Stand-in for the reporting engine's base of the top and bottom margin bands.
 */
namespace DevExpress.XtraReports.UI {
	public abstract partial class MarginBand : Band {
	}
}
