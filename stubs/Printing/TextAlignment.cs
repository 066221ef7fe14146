/*
 * Stand-in for the printing library's text alignments.
 */
namespace DevExpress.XtraPrinting {
	public enum TextAlignment {
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight,
		TopJustify,
		MiddleJustify,
		BottomJustify
	}
}
