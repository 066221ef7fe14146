/*
 * Stand-in for the grid library's column: its name, whether and where it shows in its view
 * (a change shows at once), and the editor settings its cells use.
 */
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns {
	public partial class GridColumn {
		public string Name { get; set; }
		bool visible;
		int visibleIndex = -1;
		internal GridView View { get; set; }
		public bool Visible {
			get { return visible; }
			set {
				visible = value;
				View?.SyncColumns();
			}
		}
		public int VisibleIndex {
			get { return visibleIndex; }
			set {
				visibleIndex = value;
				View?.SyncColumns();
			}
		}
		public RepositoryItem ColumnEdit { get; set; }
	}
}
