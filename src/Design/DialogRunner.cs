/*
 * Shows a modal dialog for the designer: a form through the designer's UI service when the given
 * provider has one, else on its own; a common dialog on its own.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public static class DialogRunner {
		public static DialogResult ShowDialog(Form form, IServiceProvider provider) {
			IUIService uiService = provider != null ? provider.GetService(typeof(IUIService)) as IUIService : null;
			if(uiService != null)
				return uiService.ShowDialog(form);
			return form.ShowDialog();
		}
		public static DialogResult ShowDialog(CommonDialog dialog) {
			return dialog.ShowDialog();
		}
	}
}
