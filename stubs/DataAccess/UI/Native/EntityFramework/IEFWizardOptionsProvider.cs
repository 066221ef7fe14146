/*
 * Stand-in for the data layer's service that gives the entity framework wizard its options.
 */
using DevExpress.DataAccess.Wizard;

namespace DevExpress.DataAccess.UI.Native.EntityFramework {
	public interface IEFWizardOptionsProvider {
		EFWizardOptions EFWizardOptions { get; }
	}
}
