/*
 * Stand-in for the UI suite's message box: a message box over a given owner with the first button
 * as the default.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraEditors {
	public static partial class XtraMessageBox {
		public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return Show(lookAndFeel, owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}
	}
}
