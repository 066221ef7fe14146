/*
 * Stand-in for the data layer's default wizard runner context: it makes the wizard window with the
 * given title and size in its look and feel, owned by its owner window, and shows messages in a
 * message box.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.WizardFramework;
using DevExpress.LookAndFeel;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial class DefaultWizardRunnerContext : IWizardRunnerContext {
		public DefaultWizardRunnerContext(UserLookAndFeel lookAndFeel, IWin32Window owner) {
			LookAndFeel = lookAndFeel;
			Owner = owner;
		}
		public UserLookAndFeel LookAndFeel { get; private set; }
		public IWin32Window Owner { get; private set; }
		public IWizardView CreateWizardView(string wizardTitle, Size wizardSize) {
			WizardView view = CreateWizardViewCore();
			view.Text = wizardTitle;
			view.Size = wizardSize;
			view.LookAndFeel = LookAndFeel;
			view.OwnerWindow = Owner;
			return view;
		}
		protected virtual WizardView CreateWizardViewCore() {
			return new WizardView();
		}
		void IWizardRunnerContext.ShowMessage(string message) {
			MessageBox.Show(Owner, message);
		}
	}
}
