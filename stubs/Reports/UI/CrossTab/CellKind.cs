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
		Data,
		GrandTotal,
		Corner,
		ColumnHeader = ColumnField,
		RowHeader = RowField
	}
}
