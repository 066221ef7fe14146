/*
 * Stand-in for the reporting engine's names of a cross tab's field collection properties.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public static partial class CollectionKindExtensions {
		public static string ToCollectionName(this CollectionKind kind) {
			return kind == CollectionKind.Data ? "DataFields" : kind == CollectionKind.Row ? "RowFields" : "ColumnFields";
		}
	}
}
