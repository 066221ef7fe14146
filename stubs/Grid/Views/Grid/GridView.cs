/*
 * Stand-in for the grid library's grid view: the columns a grid control shows and its focused row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid {
	public partial class GridView : DevExpress.XtraGrid.Views.Base.BaseView {
		readonly GridColumnCollection columns;
		public GridView(GridControl gridControl) : this() {
			GridControl = gridControl;
		}
		public GridColumnCollection Columns { get { return columns; } }
		public GridColumn AddColumn(string fieldName, string caption) {
			GridColumn column = new GridColumn() { FieldName = fieldName, Caption = caption, Visible = true };
			columns.Add(column);
			return column;
		}
		public object GetFocusedRow() {
			return GridControl.CurrentRow?.DataBoundItem;
		}
	}
}
