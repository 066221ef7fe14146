/*
 * Stand-in for the editors' ways a popup closes.
 */
namespace DevExpress.XtraEditors {
	public enum PopupCloseMode {
		Normal,
		Cancel,
		Immediate,
		ButtonClick,
		CloseUpKey
	}
}
