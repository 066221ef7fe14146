/*
 * Stand-in for the navigation library's contract of a page a frame can show.
 */
namespace DevExpress.XtraBars.Navigation {
	public interface INavigationPage {
		string Caption { get; set; }
	}
}
