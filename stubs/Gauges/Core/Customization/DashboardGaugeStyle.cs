/*
 * Stand-in for the gauge library's styles of a dashboard gauge view.
 */
namespace DevExpress.XtraGauges.Core.Customization {
	public enum DashboardGaugeStyle {
		Full,
		Half,
		ThreeFourth,
		Horizontal,
		Vertical
	}
}
