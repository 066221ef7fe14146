/*
 * Stand-in for the docking library's view styles of dock panels and tabs.
 */
namespace DevExpress.XtraBars.Docking2010.Views {
	public enum DockingViewStyle {
		Classic,
		Light
	}
}
