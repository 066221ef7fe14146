/*
 * Stand-in for the editors' localized string ids.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum StringId {
		FormulaEditor_Invalid
	}
}
