/*
 * Stand-in for the docking library's dock positions of a panel.
 */
namespace DevExpress.XtraBars.Docking {
	public enum DockingStyle {
		Float,
		Top,
		Bottom,
		Left,
		Right,
		Fill
	}
}
