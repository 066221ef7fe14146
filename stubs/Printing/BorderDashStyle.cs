/*
 * Stand-in for the printing library's dash styles of a border.
 */
namespace DevExpress.XtraPrinting {
	public enum BorderDashStyle {
		Solid,
		Dash,
		Dot,
		DashDot,
		DashDotDot,
		Double
	}
}
