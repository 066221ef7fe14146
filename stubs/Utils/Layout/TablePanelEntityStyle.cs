/*
 * Stand-in for the table panel's sizing styles of a column or row.
 */
namespace DevExpress.Utils.Layout {
	public enum TablePanelEntityStyle {
		Absolute,
		Relative,
		AutoSize
	}
}
