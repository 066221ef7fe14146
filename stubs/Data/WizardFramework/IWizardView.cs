/*
 * Stand-in for the wizard framework's window that shows a wizard's pages.
 */
namespace DevExpress.Data.WizardFramework {
	public partial interface IWizardView {
	}
}
