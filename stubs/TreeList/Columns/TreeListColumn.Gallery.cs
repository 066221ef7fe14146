/*
 * Stand-in for a tree list column: the record field it shows, its name, how it sorts and whether
 * and where it is shown.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace DevExpress.XtraTreeList.Columns {
	public partial class TreeListColumn {
		public string FieldName { get; set; }
		public string Name { get; set; }
		public ColumnSortMode SortMode { get; set; }
		public SortOrder SortOrder { get; set; }
		public bool Visible { get; set; }
		public int VisibleIndex { get; set; } = -1;
	}
}
