/*
 * Stand-in for the utilities' icon: either a bitmap or a vector image.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public partial class IconImage {
		public IconImage(Image image) {
			Image = image;
		}
		public IconImage(SvgImage svgImage) {
			SvgImage = svgImage;
		}
		public Image Image { get; private set; }
		public SvgImage SvgImage { get; private set; }
		public bool IsSvg { get { return SvgImage != null; } }
		public static explicit operator IconImage(Image image) {
			return new IconImage(image);
		}
	}
}
