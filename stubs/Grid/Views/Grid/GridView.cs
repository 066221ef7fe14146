/*
 * Stand-in for the grid library's grid view: the columns a grid control shows and its focused row.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid {
	public partial class GridView : Component {
		readonly List<GridColumn> columns = new List<GridColumn>();
		public GridView(GridControl gridControl) {
			GridControl = gridControl;
			gridControl.MainView = this;
		}
		public GridControl GridControl { get; private set; }
		public IList<GridColumn> Columns { get { return columns.AsReadOnly(); } }
		public GridColumn AddColumn(string fieldName, string caption) {
			GridColumn column = new GridColumn() { FieldName = fieldName, Caption = caption };
			columns.Add(column);
			GridControl.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = fieldName, HeaderText = caption, Name = fieldName, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
			return column;
		}
		public object GetFocusedRow() {
			return GridControl.CurrentRow?.DataBoundItem;
		}
	}
}
