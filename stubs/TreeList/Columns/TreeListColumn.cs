/*
 * Stand-in for a tree list column: its caption.
 */
namespace DevExpress.XtraTreeList.Columns {
	public partial class TreeListColumn {
		public string Caption { get; set; }
	}
}
