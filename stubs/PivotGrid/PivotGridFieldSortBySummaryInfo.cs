/*
 * Stand-in for the pivot grid's sorting of a field by a summary of another field: the field that
 * owns it and the name of the summarized field, chosen with the report pivot field-name editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraPivotGrid {
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public partial class PivotGridFieldSortBySummaryInfo {
		public PivotGridFieldSortBySummaryInfo(object owner) {
			Owner = owner;
		}
		[Browsable(false)]
		public object Owner { get; }
		[Editor("DevExpress.XtraReports.Design.PivotGrid.XRPivotFieldNameEditor, Designer", typeof(UITypeEditor))]
		public string FieldName { get; set; }
	}
}
