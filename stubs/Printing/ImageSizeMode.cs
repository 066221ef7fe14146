/*
 * Stand-in for the printing library's ways of fitting an image into its box.
 */
namespace DevExpress.XtraPrinting {
	public enum ImageSizeMode {
		Normal,
		StretchImage,
		AutoSize,
		ZoomImage,
		Squeeze,
		Tile,
		Cover,
		CenterImage
	}
}
