/*
 * Stand-in for the data layer's entity framework wizard options.
 */
namespace DevExpress.DataAccess.Wizard {
	public enum EFWizardOptions {
		None = 0
	}
}
