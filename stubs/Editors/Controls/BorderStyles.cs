/*
 * Stand-in for the editors' border styles.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum BorderStyles {
		Default,
		NoBorder,
		Simple,
		Flat
	}
}
