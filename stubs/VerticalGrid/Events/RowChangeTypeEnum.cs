/*
 * Stand-in for the vertical grid library's kinds of row changes.
 */
namespace DevExpress.XtraVerticalGrid.Events {
	public enum RowChangeTypeEnum {
		Add,
		Delete,
		Visible
	}
}
