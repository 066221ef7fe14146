/*
 * Stand-in for the editors' drawing info of a button: the button it draws.
 */
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Drawing {
	public partial class EditorButtonObjectInfoArgs {
		public EditorButtonObjectInfoArgs(EditorButton button) {
			Button = button;
		}
		public EditorButton Button { get; private set; }
	}
}
