/*
 * Stand-in for the gauge library's types of a dashboard gauge.
 */
namespace DevExpress.XtraGauges.Core.Model {
	public enum DashboardGaugeType {
		Circular,
		Linear
	}
}
