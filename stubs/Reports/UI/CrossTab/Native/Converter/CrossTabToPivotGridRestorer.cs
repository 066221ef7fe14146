/*
 * Stand-in for the reporting engine's restorer of the pivot grid a cross tab was converted from: a
 * pivot grid at the cross tab's place, with the same data, named after the stored layout, with a
 * pivot field for each of the cross tab's fields.
 */
using System.Linq;
using DevExpress.XtraReports.UI.PivotGrid;

namespace DevExpress.XtraReports.UI.CrossTab.Native.Converter {
	public static partial class CrossTabToPivotGridRestorer {
		public static XRPivotGrid Restore(XRCrossTab crossTab) {
			var pivotGrid = new XRPivotGrid { Name = crossTab.OriginalPivotGridLayout, BoundsF = crossTab.BoundsF };
			pivotGrid.DataSource = crossTab.DataSource;
			pivotGrid.DataMember = crossTab.DataMember;
			var fields = crossTab.RowFields.Cast<CrossTabFieldBase>().Concat(crossTab.ColumnFields).Concat(crossTab.DataFields);
			int index = 0;
			foreach(CrossTabFieldBase field in fields)
				pivotGrid.Fields.Add(new XRPivotGridField { Name = pivotGrid.Name + "Field" + (++index), FieldName = field.FieldName });
			return pivotGrid;
		}
	}
}
