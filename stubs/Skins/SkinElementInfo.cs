/*
 * Stand-in for the UI-control suite's data of painting a skin element: the element, the bounds and
 * the image and glyph chosen.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;

namespace DevExpress.Skins {
	public partial class SkinElementInfo : ObjectInfoArgs {
		public SkinElementInfo(SkinElement element, Rectangle bounds) {
			Element = element;
			Bounds = bounds;
		}
		public SkinElement Element { get; }
		public int ImageIndex { get; set; } = -1;
		public int GlyphIndex { get; set; }
		public bool BorderPartsAllowed { get; private set; }
		public void AllowBorderParts() {
			BorderPartsAllowed = true;
		}
	}
}
