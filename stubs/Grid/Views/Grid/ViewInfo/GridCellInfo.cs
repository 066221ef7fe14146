/*
 * Stand-in for the grid library's info of a painted cell: the drawing info of its editor.
 */
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo {
	public partial class GridCellInfo {
		public GridCellInfo(BaseEditViewInfo viewInfo) {
			ViewInfo = viewInfo;
		}
		public BaseEditViewInfo ViewInfo { get; }
	}
}
