/*
 * Stand-in for the navigation library's page.
 */
namespace DevExpress.XtraBars.Navigation {
	public partial class NavigationPage : NavigationPageBase {
	}
}
