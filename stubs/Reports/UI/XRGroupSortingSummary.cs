/*
 * Stand-in for the reporting engine's group sorting summary: groups are sorted by a summary of a
 * field over their rows.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class XRGroupSortingSummary {
		public bool Enabled { get; set; }
		public string FieldName { get; set; } = string.Empty;
		public SummaryFunc Function { get; set; } = SummaryFunc.Sum;
		public bool IgnoreNullValues { get; set; }
		public XRColumnSortOrder SortOrder { get; set; } = XRColumnSortOrder.Ascending;
	}
}
