/*
 * Stand-in for the reporting engine's kinds of cross-tab cells.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum CellKind {
		None,
		CornerTop,
		CornerBottom,
		ColumnField,
		ColumnValue,
		ColumnTotal,
		ColumnGrandTotal,
		RowField,
		RowValue,
		RowTotal,
		RowGrandTotal,
		DataField,
		GrandTotal,
		Corner,
		ColumnHeader = ColumnField,
		RowHeader = RowField,
		Data = DataField
	}
}
