/*
 * Stand-in for the UI-control suite's image settings of an item: a bitmap, a vector image (set or
 * default) and the size the vector image is drawn at.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public partial class ImageOptions {
		public Image Image { get; set; }
		public SvgImage SvgImage { get; set; }
		public SvgImage DefaultSvgImage { get; set; }
		public Size SvgImageSize { get; set; }
	}
}
