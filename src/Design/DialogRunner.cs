/*
 * Shows a dialog the designer's way: through the host's UI service when there is one, so the
 * dialog gets the designer's owner window, and modally on its own otherwise.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.Design {
	public static class DialogRunner {
		public static DialogResult ShowDialog(Form form, IServiceProvider provider) {
			var uiService = provider?.GetService(typeof(IUIService)) as IUIService;
			if(uiService != null)
				return uiService.ShowDialog(form);
			return form.ShowDialog();
		}
	}
}
