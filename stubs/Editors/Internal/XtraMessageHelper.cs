/*
 * Stand-in for the editors' conversions of the standard message box settings.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Internal {
	public static partial class XtraMessageHelper {
		public static DialogResult[] MessageBoxButtonsToDialogResults(MessageBoxButtons buttons) {
			switch(buttons) {
				case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
				case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
				case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
				case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
				case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
			}
			return new[] { DialogResult.OK };
		}
		public static Icon MessageBoxIconToIcon(MessageBoxIcon icon) {
			switch(icon) {
				case MessageBoxIcon.Error: return SystemIcons.Error;
				case MessageBoxIcon.Question: return SystemIcons.Question;
				case MessageBoxIcon.Warning: return SystemIcons.Warning;
				case MessageBoxIcon.Information: return SystemIcons.Information;
			}
			return null;
		}
		public static int MessageBoxDefaultButtonToInt(MessageBoxDefaultButton button) {
			switch(button) {
				case MessageBoxDefaultButton.Button2: return 1;
				case MessageBoxDefaultButton.Button3: return 2;
			}
			return 0;
		}
	}
}
