/*
 * Stand-in for the printing library's notification service: a message with given buttons and icon
 * in a message box owned by the given window.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraPrinting {
	public static partial class NotificationService {
		public static DialogResult ShowMessage<T>(UserLookAndFeel lookAndFeel, IWin32Window owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return MessageBox.Show(owner, message, caption, buttons, icon);
		}
	}
}
