/*
 * Stand-in for the utilities' image helpers: a strip of images in a resource cut into an image
 * collection.
 */
using System.Drawing;
using System.Reflection;

namespace DevExpress.Utils {
	public static partial class ImageHelper {
		public static ImageCollection CreateImageCollectionFromResources(string resourceName, Assembly assembly, Size imageSize) {
			var collection = new ImageCollection(imageSize);
			using(var stream = assembly.GetManifestResourceStream(resourceName)) {
				if(stream == null)
					return collection;
				using(var strip = new Bitmap(stream))
					for(int x = 0; x + imageSize.Width <= strip.Width; x += imageSize.Width)
						collection.Images.Add(strip.Clone(new Rectangle(x, 0, imageSize.Width, imageSize.Height), strip.PixelFormat));
			}
			return collection;
		}
	}
}
