/*
 * Stand-in for the data layer's settings of a data source wizard.
 */
namespace DevExpress.DataAccess.Wizard {
	public partial class DataSourceWizardSettings {
	}
}
