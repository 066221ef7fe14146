/*
 * Stand-in for the reporting engine's look-up values read from a data source.
 */
using System.ComponentModel;
using DevExpress.Data;

namespace DevExpress.XtraReports.Parameters {
	[DXDisplayName(typeof(DynamicListLookUpSettings), "Dynamic List")]
	public partial class DynamicListLookUpSettings : LookUpSettings {
		public object DataSource { get; set; }
		public string DataMember { get; set; }
		public string ValueMember { get; set; }
		public string DisplayMember { get; set; }
		public string SortMember { get; set; }
		[DefaultValue(ColumnSortOrder.None)]
		public ColumnSortOrder SortOrder { get; set; }
	}
}
