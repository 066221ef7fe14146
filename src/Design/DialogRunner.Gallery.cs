/*
 * Shows a save-file dialog with no owner window and returns its result as a Windows Forms
 * DialogResult.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraReports.Design {
	public static partial class DialogRunner {
		public static DialogResult ShowDialog(ISaveFileDialog dialog, IServiceProvider provider) {
			return (DialogResult)dialog.ShowDialog();
		}
	}
}
