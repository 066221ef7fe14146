/*
 * Stand-in for the UI-control suite's message box: the Windows Forms message box, whatever the
 * look and feel.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public static partial class XtraMessageBox {
		public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) {
			return MessageBox.Show(text, caption, buttons, icon, defaultButton);
		}
	}
}
