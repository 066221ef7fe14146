/*
 * Stand-in for the printing library's alignments of an image in its box.
 */
namespace DevExpress.XtraPrinting {
	public enum ImageAlignment {
		Default,
		TopLeft,
		TopCenter,
		TopRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight,
		BottomLeft,
		BottomCenter,
		BottomRight
	}
}
