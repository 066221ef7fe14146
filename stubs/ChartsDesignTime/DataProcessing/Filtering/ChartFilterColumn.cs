/*
 * Stand-in for the chart designer's filter column: a series' data field, with its nested fields as
 * child columns.
 */
using DevExpress.XtraEditors.Filtering;

namespace DevExpress.XtraChartsDesignTime.DataProcessing.Filtering {
	public partial class ChartFilterColumn : FilterColumn {
		public ChartFilterColumn(IBoundProperty property)
			: base(property.Name, property.DisplayName, property.Type) {
			if(property.Properties != null)
				foreach(IBoundProperty child in property.Properties)
					Children.Add(new ChartFilterColumn(child));
		}
	}
}
