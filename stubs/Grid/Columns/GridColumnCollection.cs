/*
 * Stand-in for the grid library's columns of a view; a change shows in the view's grid control.
 */
using System.Collections.ObjectModel;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns {
	public partial class GridColumnCollection : Collection<GridColumn> {
		readonly GridView view;
		public GridColumnCollection(GridView view) {
			this.view = view;
		}
		public void AddRange(GridColumn[] columns) {
			foreach(GridColumn column in columns) {
				column.View = view;
				Items.Add(column);
			}
			view.SyncColumns();
		}
		protected override void InsertItem(int index, GridColumn item) {
			item.View = view;
			base.InsertItem(index, item);
			view.SyncColumns();
		}
		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			view.SyncColumns();
		}
		protected override void ClearItems() {
			base.ClearItems();
			view.SyncColumns();
		}
	}
}
