/*
 * Stand-in for the UI-control suite's result of a common dialog.
 */
namespace DevExpress.Utils.CommonDialogs.Internal {
	public enum DialogResult {
		None,
		OK,
		Cancel,
		Abort,
		Retry,
		Ignore,
		Yes,
		No
	}
}
