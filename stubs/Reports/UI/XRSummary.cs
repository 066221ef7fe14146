/*
 * Stand-in for the reporting engine's label summary: its range, function and format string, shown
 * in the property grid through XRSummaryConverter.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(XRSummaryConverter))]
	public partial class XRSummary {
		public SummaryRunning Running { get; set; }
		public SummaryFunc Func { get; set; }
		public string FormatString { get; set; } = string.Empty;
	}
}
