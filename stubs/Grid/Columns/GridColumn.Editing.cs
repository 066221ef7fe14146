/*
 * Stand-in for the grid library's column: its name, whether and where it shows, and the editor
 * settings its cells use.
 */
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraGrid.Columns {
	public partial class GridColumn {
		public string Name { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
		public RepositoryItem ColumnEdit { get; set; }
	}
}
