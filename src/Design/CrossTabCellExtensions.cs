/*
 * What the designer lets the user edit on a cross-tab cell: a header cell of a column or row field
 * and a data cell name a field; a header cell with a group field sorts and groups; data and grand
 * total cells show summaries; the corner and the grand-total headers show their own text; cells
 * showing values take a format string.
 */
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design {
	public static class CrossTabCellExtensions {
		public static bool IsFieldNameSupported(this XRCrossTabCell cell) {
			return cell.Kind == CellKind.ColumnField || cell.Kind == CellKind.RowField || cell.Kind == CellKind.DataField;
		}
		public static bool IsGroupSortSupported(this XRCrossTabCell cell) {
			return (cell.Kind == CellKind.ColumnField || cell.Kind == CellKind.RowField) && cell.GetPrimaryField() is CrossTabGroupFieldBase;
		}
		public static bool IsDataCell(this XRCrossTabCell cell) {
			return cell.Kind == CellKind.DataField || cell.Kind == CellKind.GrandTotal;
		}
		public static bool IsTextSupported(this XRCrossTabCell cell) {
			return !cell.IsFieldNameSupported() && !cell.IsDataCell();
		}
		public static bool IsTextFormatStringSupported(this XRCrossTabCell cell) {
			return cell.IsFieldNameSupported() || cell.IsDataCell();
		}
	}
}
