/*
 * Stand-in for the data layer's image helper: a bitmap read from a stream, or null without one.
 */
using System.Drawing;
using System.IO;

namespace DevExpress.Data.Utils {
	public static partial class ImageTool {
		public static Image ImageFromStream(Stream stream) {
			if(stream == null)
				return null;
			using(stream)
			using(Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}
	}
}
