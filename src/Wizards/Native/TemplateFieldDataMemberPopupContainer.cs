/*
 * Puts the picked member into the focused row's "Value" cell and marks the row's TemplateField as
 * a binding when the member is non-empty.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraReports.Wizards.Templates;

namespace DevExpress.XtraReports.Wizards.Native {
	class TemplateFieldDataMemberPopupContainer : SingleDataMemberPopupContainer {
		protected override void SetRowCellValue(GridView gridView, string dataMember) {
			gridView.SetRowCellValue(gridView.FocusedRowHandle, "Value", dataMember);
			var row = gridView.GetRow(gridView.FocusedRowHandle) as TemplateField;
			if (row != null)
				row.IsBindingValue = !string.IsNullOrEmpty(dataMember);
		}
	}
}
