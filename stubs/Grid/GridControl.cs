/*
 * Stand-in for the grid library's grid control: a data grid showing the rows of its data source
 * through its main view.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid {
	public partial class GridControl : DataGridView {
		public GridControl() {
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			ReadOnly = true;
			SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			RowHeadersVisible = false;
		}
		GridView mainView;
		public GridView MainView {
			get { return mainView; }
			set {
				mainView = value;
				if(value != null && value.GridControl != this)
					value.GridControl = this;
			}
		}
	}
}
