/*
 * Stand-in for the reporting engine's layout facts about one cross-tab cell: the field whose
 * header or value the cell shows.
 */
namespace DevExpress.XtraReports.UI.CrossTab.Native {
	public partial class CrossTabCellInfo {
		readonly CrossTabFieldBase field;
		public CrossTabCellInfo(CrossTabFieldBase field) {
			this.field = field;
		}
		public CrossTabFieldBase GetPrimaryField() {
			return field;
		}
	}
}
