/*
 * Stand-in for the UI-control suite's table panel row: its height.
 */
namespace DevExpress.Utils.Layout {
	public partial class TablePanelRow {
		public float Height { get; set; }
	}
}
