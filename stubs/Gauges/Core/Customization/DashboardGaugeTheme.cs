/*
 * Stand-in for the gauge library's themes of a dashboard gauge.
 */
namespace DevExpress.XtraGauges.Core.Customization {
	public enum DashboardGaugeTheme {
		Light,
		Dark
	}
}
