/*
 * Stand-in for an editor's button: a kind and a caption.
 */
namespace DevExpress.XtraEditors.Controls {
	public partial class EditorButton {
		public EditorButton() : this(ButtonPredefines.Ellipsis) {
		}
		public EditorButton(ButtonPredefines kind) {
			Kind = kind;
		}
		public ButtonPredefines Kind { get; set; }
		public string Caption { get; set; }
	}
}
