/*
 * Stand-in for the data layer's SQL wizard options.
 */
namespace DevExpress.DataAccess.Wizard {
	public enum SqlWizardOptions {
		None = 0
	}
}
