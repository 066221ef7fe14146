/*
 * Stand-in for the navigation library's base page: a panel with a caption.
 */
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation {
	public partial class NavigationPageBase : Panel, INavigationPage {
		public string Caption { get; set; }
	}
}
