/*
 * Writes the chosen data member into the grid's active editor instead of a row cell.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraReports.Wizards.Native {
	class CrossTabFieldDataMemberPopupContainer : SingleDataMemberPopupContainer {
		protected override void SetRowCellValue(GridView gridView, string dataMember) {
			gridView.ActiveEditor.EditValue = dataMember;
		}
	}
}
