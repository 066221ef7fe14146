/*
 * Stand-in for the navigation library's frame: a panel that shows one of its pages, the selected
 * one, filling the frame, and hides the others.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation {
	public partial class NavigationFrame : Panel, ISupportInitialize {
		readonly List<NavigationPageBase> pages = new List<NavigationPageBase>();
		INavigationPage selectedPage;
		public List<NavigationPageBase> Pages { get { return pages; } }
		public TransitionAnimationProperties TransitionAnimationProperties { get; } = new TransitionAnimationProperties();
		public INavigationPage SelectedPage {
			get { return selectedPage; }
			set {
				selectedPage = value;
				foreach(NavigationPageBase page in pages) {
					page.Dock = DockStyle.Fill;
					page.Visible = page == value;
				}
			}
		}
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
	}
}
