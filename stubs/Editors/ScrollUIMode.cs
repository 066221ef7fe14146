/*
 * Stand-in for the editors' scroll bar modes.
 */
namespace DevExpress.XtraEditors {
	public enum ScrollUIMode {
		Default,
		Desktop,
		Touch
	}
}
