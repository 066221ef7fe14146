/*
 * Stand-in for the UI suite's editor border styles.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum BorderStyles {
		Default,
		NoBorder,
		Simple,
		Flat
	}
}
