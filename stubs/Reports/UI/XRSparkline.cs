/*
 * Stand-in for the reporting engine's sparkline control: its view and the data it draws.
 */
using DevExpress.Sparkline;

namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRSparkline : XRControl {
		public SparklineViewBase View { get; set; } = SparklineViewBase.CreateView(SparklineViewType.Line);
		public object DataSource { get; set; }
		public string DataMember { get; set; }
	}
}
