/*
 * Stand-in for the data layer's wizard customization: what a wizard offers to code that adjusts
 * its pages before it runs. Its model type is covariant, so the customization of a wizard on a
 * derived model serves where one on the base model is asked for.
 */
namespace DevExpress.DataAccess.UI.Wizard {
	public partial interface IWizardCustomization<out TModel> {
	}
}
