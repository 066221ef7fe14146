/*
 * Stand-in for the reporting engine's summary of a text control: the range it runs over, its
 * function and the format of its result.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(XRSummaryConverter))]
	public partial class XRSummary {
		[DefaultValue(SummaryRunning.None)]
		public SummaryRunning Running { get; set; }
		[DefaultValue(SummaryFunc.Sum)]
		public SummaryFunc Func { get; set; }
		[DefaultValue("")]
		public string FormatString { get; set; } = string.Empty;
	}
}
