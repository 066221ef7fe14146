/*
 * Stand-in for the expression editor's forms editor service when the caller gives none: dialogs
 * show through the UI service of the caller when there is one, modally otherwise.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.DataAccess.UI.ExpressionEditor {
	public partial class EditorServiceDialogRunner : IWindowsFormsEditorService {
		readonly IServiceProvider serviceProvider;
		public EditorServiceDialogRunner(IServiceProvider serviceProvider) {
			this.serviceProvider = serviceProvider;
		}
		public DialogResult ShowDialog(Form dialog) {
			var uiService = serviceProvider?.GetService(typeof(IUIService)) as IUIService;
			return uiService != null ? uiService.ShowDialog(dialog) : dialog.ShowDialog();
		}
		public void DropDownControl(Control control) {
		}
		public void CloseDropDown() {
		}
	}
}
