/*
 * Stand-in for the UI-control suite's image collection helpers: an empty collection, and the
 * images of a resource strip cut into the collection's image size and added to it.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace DevExpress.Utils {
	public static partial class ImageCollectionHelper {
		public static ImageCollection CreateVoidImageCollection() {
			return new ImageCollection();
		}
		public static void AddImagesToCollectionFromResources(ImageCollection collection, string resourceName, Assembly assembly) {
			using(Stream stream = assembly.GetManifestResourceStream(resourceName)) {
				if(stream == null)
					return;
				using(Bitmap strip = new Bitmap(stream)) {
					Size size = collection.ImageSize;
					for(int left = 0; left + size.Width <= strip.Width; left += size.Width)
						collection.AddImage(strip.Clone(new Rectangle(new Point(left, 0), size), strip.PixelFormat));
				}
			}
		}
	}
}
