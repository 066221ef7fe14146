/*
 * Stand-in for the editors' sounds a message box plays.
 */
namespace DevExpress.XtraEditors {
	public enum MessageBeepSound {
		Default,
		None,
		Asterisk,
		Exclamation,
		Hand,
		Question
	}
}
