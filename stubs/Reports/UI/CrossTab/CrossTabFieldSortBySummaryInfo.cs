/*
 * Stand-in for the reporting engine's sort-by-summary settings of a cross-tab group field: the data
 * field and summary type its values are sorted by.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CrossTabFieldSortBySummaryInfo {
		public virtual string FieldName { get; set; }
		public virtual SummaryType SummaryType { get; set; } = SummaryType.Count;
		public void Reset() {
			FieldName = null;
			SummaryType = SummaryType.Count;
		}
		public bool ShouldSerialize() {
			return !string.IsNullOrEmpty(FieldName) || SummaryType != SummaryType.Count;
		}
	}
}
