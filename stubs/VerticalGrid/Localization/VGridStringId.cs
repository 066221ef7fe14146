/*
 * Stand-in for the vertical grid library's string ids.
 */
namespace DevExpress.XtraVerticalGrid.Localization {
	public enum VGridStringId {
		ResetPropertyMenuItem
	}
}
