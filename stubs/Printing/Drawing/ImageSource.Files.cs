/*
 * Stand-in for the printing library's image source: an image or an SVG image loaded from a file.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class ImageSource {
		public ImageSource(SvgImage svgImage) {
			SvgImage = svgImage;
		}
		public SvgImage SvgImage { get; private set; }
		public bool HasSvgImage { get { return SvgImage != null; } }
		public static ImageSource FromFile(string fileName) {
			if(string.Equals(Path.GetExtension(fileName), ".svg", StringComparison.OrdinalIgnoreCase)) {
				using(FileStream stream = File.OpenRead(fileName))
					return new ImageSource(SvgImage.FromStream(stream));
			}
			using(Image image = Image.FromFile(fileName))
				return new ImageSource(new Bitmap(image));
		}
	}
}
