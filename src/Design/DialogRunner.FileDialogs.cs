/*
 * Shows a common file dialog of the UI suite for the designer, owned by the designer's dialog owner
 * when a service provider gives one.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils.CommonDialogs;

namespace DevExpress.XtraReports.Design {
	public static partial class DialogRunner {
		public static DialogResult ShowDialog(IOpenFileDialog dialog, IServiceProvider provider) {
			IWin32Window owner = provider != null ? provider.GetOwnerWindow() : null;
			return (DialogResult)(owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog());
		}
	}
}
