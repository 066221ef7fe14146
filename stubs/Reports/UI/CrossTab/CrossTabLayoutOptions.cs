/*
 * Stand-in for the reporting engine's layout options of a cross tab: the corner header, the data
 * fields' layout, where totals and their headers go, and the hierarchical row layout.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI.CrossTab {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class CrossTabLayoutOptions {
		public virtual CornerHeaderDisplayMode CornerHeaderDisplayMode { get; set; }
		public virtual DataFieldLayout DataFieldLayout { get; set; }
		public virtual TotalsPosition ColumnTotalsPosition { get; set; }
		public virtual TotalsPosition RowTotalsPosition { get; set; }
		public virtual TotalHeaderPosition ColumnTotalHeaderPosition { get; set; }
		public virtual TotalHeaderPosition RowTotalHeaderPosition { get; set; }
		public virtual bool HierarchicalRowLayout { get; set; }
	}
}
