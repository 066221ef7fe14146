/*
 * Stand-in for the data layer's wizard page view that picks the constructor of an object data source.
 */
namespace DevExpress.DataAccess.Wizard.Views {
	public interface IChooseObjectConstructorPageView {
	}
}
