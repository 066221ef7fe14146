/*
 * Stand-in for the reporting engine's cross-tab lookups the commands use: the layout facts of a
 * cell, and a field collection by its kind.
 */
using System.Collections;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.XtraReports.UI.CrossTab.Native;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		public CrossTabCellInfo GetCellInfo(XRCrossTabCell cell) {
			return new CrossTabCellInfo(cell.CrossTab == this ? cell.Field : null);
		}
		public IEnumerable GetFieldCollection(CollectionKind kind) {
			return kind == CollectionKind.Data ? (IEnumerable)DataFields : kind == CollectionKind.Row ? (IEnumerable)RowFields : ColumnFields;
		}
	}
}
