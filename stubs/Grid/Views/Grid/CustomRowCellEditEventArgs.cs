/*
 * Stand-in for the grid library's arguments that pick a cell's editor: the row and column, and
 * the editor settings, which a handler may replace.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid {
	public partial class CustomRowCellEditEventArgs {
		public CustomRowCellEditEventArgs(int rowHandle, GridColumn column, RepositoryItem repositoryItem) {
			RowHandle = rowHandle;
			Column = column;
			RepositoryItem = repositoryItem;
		}
		public int RowHandle { get; }
		public GridColumn Column { get; }
		public RepositoryItem RepositoryItem { get; set; }
	}
}
