/*
 * An icon that is either a bitmap or a vector image; a bitmap converts to one.
 */
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraReports.Design {
	public class IconImage {
		public IconImage(Image image) {
			Image = image;
		}
		public IconImage(SvgImage svgImage) {
			SvgImage = svgImage;
		}
		public Image Image { get; private set; }
		public SvgImage SvgImage { get; private set; }
		public bool IsSvg { get { return SvgImage != null; } }
		public static implicit operator IconImage(Image image) {
			return new IconImage(image);
		}
	}
}
