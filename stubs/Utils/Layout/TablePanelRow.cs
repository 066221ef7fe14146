/*
 * Stand-in for a table panel row: a sizing style and a height.
 */
namespace DevExpress.Utils.Layout {
	public partial class TablePanelRow {
		public TablePanelRow(TablePanelEntityStyle style, float height) {
			Style = style;
			Height = height;
		}
		public TablePanelEntityStyle Style { get; set; }
		public float Height { get; set; }
	}
}
