/*
 * Stand-in for the printing library's check box glyph styles.
 */
namespace DevExpress.XtraPrinting {
	public enum GlyphStyle {
		StandardBox1,
		StandardBox2,
		YesNo,
		Circle,
		Square,
		Star,
		Thumb,
		Toggle
	}
}
