/*
 * Shows a modal dialog for the designer: owned by the given window, or by the designer's dialog
 * owner when a service provider is given, through the designer's UI service when it has one.
 */
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System;

namespace DevExpress.XtraReports.Design {
	public static partial class DialogRunner {
		public static DialogResult ShowDialog(Form form) {
			return form.ShowDialog();
		}
		public static DialogResult ShowDialog(Form form, IWin32Window owner) {
			return owner != null ? form.ShowDialog(owner) : form.ShowDialog();
		}
		public static DialogResult ShowDialog(Form form, IServiceProvider provider) {
			IUIService uiService = provider != null ? provider.GetService(typeof(IUIService)) as IUIService : null;
			if(uiService != null)
				return uiService.ShowDialog(form);
			return ShowDialog(form, provider != null ? provider.GetOwnerWindow() : null);
		}
		public static DialogResult ShowDialog(CommonDialog dialog) {
			return dialog.ShowDialog();
		}
		public static DialogResult ShowDialog(CommonDialog dialog, IServiceProvider provider) {
			IWin32Window owner = provider != null ? provider.GetOwnerWindow() : null;
			return owner != null ? dialog.ShowDialog(owner) : dialog.ShowDialog();
		}
	}
}
