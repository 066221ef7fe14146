/*
 * Stand-in for the editors' predefined button kinds.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum ButtonPredefines {
		Ellipsis,
		Combo,
		DropDown,
		Glyph,
		Close,
		OK,
		Delete,
		Plus,
		Minus
	}
}
