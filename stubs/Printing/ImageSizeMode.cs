/*
 * Stand-in for the printing library's ways an image fills its box.
 */
namespace DevExpress.XtraPrinting {
	public enum ImageSizeMode {
		Normal,
		StretchImage,
		AutoSize,
		CenterImage,
		ZoomImage,
		Squeeze,
		Tile
	}
}
