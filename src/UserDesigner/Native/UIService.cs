/*
 * The designer's UI service for dialogs run outside the designer window: dialogs and messages are
 * owned by the given window; styles come from the UI service of the given provider when it has one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.XtraReports.UserDesigner.Native {
	public class UIService : IUIService {
		readonly IWin32Window owner;
		readonly IServiceProvider serviceProvider;
		public UIService(IWin32Window owner, IServiceProvider serviceProvider) {
			this.owner = owner;
			this.serviceProvider = serviceProvider;
		}
		public IDictionary Styles {
			get {
				// Looks up the provider's IUIService on every read; when the provider is null or
				// offers none, a new empty Hashtable comes back each time, so styles written into
				// it are not kept.
				var inner = serviceProvider?.GetService(typeof(IUIService)) as IUIService;
				return inner != null ? inner.Styles : new Hashtable();
			}
		}
		/// <summary>
		/// No component editors are offered, and ShowComponentEditor below likewise returns false
		/// without showing anything.
		/// </summary>
		public bool CanShowComponentEditor(object component) {
			return false;
		}
		public IWin32Window GetDialogOwnerWindow() {
			return owner;
		}
		public void SetUIDirty() {
		}
		public bool ShowComponentEditor(object component, IWin32Window parent) {
			return false;
		}
		public DialogResult ShowDialog(Form form) {
			return form.ShowDialog(owner);
		}
		public void ShowError(string message) {
			// Errors show with an empty caption, an error icon and only an OK button.
			MessageBox.Show(owner, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		public void ShowError(Exception ex) {
			ShowError(ex.Message);
		}
		public void ShowError(Exception ex, string message) {
			// The given text wins over the exception's own message unless it is null or empty; for
			// example, ShowError(ex, "") shows ex.Message.
			ShowError(string.IsNullOrEmpty(message) ? ex.Message : message);
		}
		public void ShowMessage(string message) {
			ShowMessage(message, string.Empty);
		}
		public void ShowMessage(string message, string caption) {
			MessageBox.Show(owner, message, caption);
		}
		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) {
			return MessageBox.Show(owner, message, caption, buttons);
		}
		/// <summary>
		/// No tool windows are shown from here, so this always reports false.
		/// </summary>
		public bool ShowToolWindow(Guid toolWindow) {
			return false;
		}
	}
}
