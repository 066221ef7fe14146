/*
 * Stand-in for a table panel column: a sizing style and a width.
 */
namespace DevExpress.Utils.Layout {
	public partial class TablePanelColumn {
		public TablePanelColumn(TablePanelEntityStyle style, float width) {
			Style = style;
			Width = width;
		}
		public TablePanelEntityStyle Style { get; set; }
		public float Width { get; set; }
	}
}
