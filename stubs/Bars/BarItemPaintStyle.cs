/*
 * Stand-in for the bars library's ways an item shows itself: caption, image or both.
 */
namespace DevExpress.XtraBars {
	public enum BarItemPaintStyle {
		Standard,
		Caption,
		CaptionInMenu,
		CaptionGlyph
	}
}
