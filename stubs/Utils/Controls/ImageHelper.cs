/*
 * Stand-in for the UI-control suite's image helper: a strip of equal images in a resource cut into
 * an image collection, and a vector image drawn as a bitmap of a size (this stand-in draws none of
 * the image's shapes, so the bitmap is transparent, as the project's placeholder images are blank).
 */
using System.Drawing;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils.Controls {
	public static partial class ImageHelper {
		public static ImageCollection CreateImageCollectionFromResources(string name, Assembly assembly, Size size) {
			ImageCollection collection = new ImageCollection();
			using(Image strip = ResourceImageHelperCore.CreateImageFromResources(name, assembly)) {
				if(strip == null)
					return collection;
				for(int x = 0; x + size.Width <= strip.Width; x += size.Width) {
					Bitmap image = new Bitmap(size.Width, size.Height);
					using(Graphics graphics = Graphics.FromImage(image))
						graphics.DrawImage(strip, new Rectangle(Point.Empty, size), new Rectangle(new Point(x, 0), size), GraphicsUnit.Pixel);
					collection.AddImage(image);
				}
			}
			return collection;
		}
		public static Image CreateImageFromSvgImage(SvgImage svgImage, Size size) {
			return svgImage == null ? null : new Bitmap(size.Width, size.Height);
		}
	}
}
