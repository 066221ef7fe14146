/*
 * Stand-in for the data layer's context a wizard runner shows its window and messages through.
 */
using System.Drawing;
using DevExpress.Data.WizardFramework;

namespace DevExpress.DataAccess.UI.Wizard {
	public partial interface IWizardRunnerContext {
		IWizardView CreateWizardView(string wizardTitle, Size wizardSize);
		void ShowMessage(string message);
	}
}
