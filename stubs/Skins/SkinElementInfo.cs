/*
 * Stand-in for the UI-control suite's drawing arguments of a skin element: the image and glyph
 * it draws.
 */
namespace DevExpress.Skins {
	public partial class SkinElementInfo {
		public int ImageIndex { get; set; }
		public int GlyphIndex { get; set; }
	}
}
