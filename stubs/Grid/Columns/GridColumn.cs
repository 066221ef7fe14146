/*
 * Stand-in for the grid library's column: the field it shows under a caption.
 */
namespace DevExpress.XtraGrid.Columns {
	public partial class GridColumn {
		public string FieldName { get; set; }
		public string Caption { get; set; }
	}
}
