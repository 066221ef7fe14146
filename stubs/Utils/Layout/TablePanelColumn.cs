/*
 * Stand-in for the UI-control suite's table panel column: its width.
 */
namespace DevExpress.Utils.Layout {
	public partial class TablePanelColumn {
		public float Width { get; set; }
	}
}
