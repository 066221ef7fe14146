/*
 * Stand-in for the printing library's check box states.
 */
namespace DevExpress.XtraPrinting {
	public enum CheckBoxState {
		Unchecked,
		Checked,
		Indeterminate
	}
}
