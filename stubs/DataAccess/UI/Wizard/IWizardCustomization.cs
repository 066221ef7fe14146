/*
 * Stand-in for the data layer's wizard customization: what a wizard offers to code that adjusts
 * its pages before it runs.
 */
namespace DevExpress.DataAccess.UI.Wizard {
	public partial interface IWizardCustomization<TModel> {
	}
}
