/*
 * Stand-in for the editors' text-box styles.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum TextEditStyles {
		Standard,
		DisableTextEditor,
		HideTextEditor
	}
}
