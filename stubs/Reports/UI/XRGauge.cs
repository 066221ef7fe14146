/*
 * Stand-in for the reporting engine's gauge control: its theme, type and style.
 */
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;

namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRGauge : XRControl {
		public DashboardGaugeTheme ViewTheme { get; set; }
		public DashboardGaugeType ViewType { get; set; }
		public DashboardGaugeStyle ViewStyle { get; set; }
	}
}
