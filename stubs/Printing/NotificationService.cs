/*
 * Stand-in for the printing library's notification service: it shows an error or a message in a
 * message box owned by the given window.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraPrinting {
	public static partial class NotificationService {
		public static void ShowException<T>(UserLookAndFeel lookAndFeel, IWin32Window owner, Exception exception) {
			MessageBox.Show(owner, exception.Message, typeof(T).Name, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
