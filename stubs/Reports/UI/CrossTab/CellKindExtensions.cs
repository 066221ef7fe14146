/*
 * Stand-in for the reporting engine's mapping of a cross-tab cell kind to the field collection its
 * field belongs to.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public static partial class CellKindExtensions {
		public static CollectionKind? ToCollectionKind(this CellKind kind) {
			switch(kind) {
				case CellKind.ColumnField:
				case CellKind.ColumnValue:
				case CellKind.ColumnTotal:
					return CollectionKind.Column;
				case CellKind.RowField:
				case CellKind.RowValue:
				case CellKind.RowTotal:
					return CollectionKind.Row;
				case CellKind.DataField:
					return CollectionKind.Data;
			}
			return null;
		}
	}
}
