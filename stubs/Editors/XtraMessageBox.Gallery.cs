/*
 * Stand-in for the UI-control suite's message box: owned by a window, or with the default button.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public static partial class XtraMessageBox {
		public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
			return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
		}
		public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}
}
