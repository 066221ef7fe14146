/*
 * Stand-in for the wizard framework's page as its window sees it: the controls it shows, writing
 * the user's choices into the model, and the page that follows (none: the last page).
 */
using System;
using System.Windows.Forms;

namespace DevExpress.Data.WizardFramework {
	public partial interface IWizardPage {
		Control View { get; }
		void Commit();
		Type GetNextPageType();
	}
}
