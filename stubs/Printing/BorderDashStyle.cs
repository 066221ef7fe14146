/*
 * Stand-in for the printing library's border line styles.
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
