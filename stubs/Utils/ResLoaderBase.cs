/*
 * Stand-in for the utilities' resource loader: a bitmap embedded next to a resource-finder type,
 * named after the finder's namespace, with an optional transparent color.
 */
using System;
using System.Drawing;

namespace DevExpress.Utils {
	public static partial class ResLoaderBase {
		public static Bitmap LoadBitmap(string name, Type resFinder, Color transparent) {
			string fullName = resFinder.Namespace + "." + name;
			using(var stream = resFinder.Assembly.GetManifestResourceStream(fullName)) {
				if(stream == null)
					throw new ArgumentException("Resource not found: " + fullName);
				var bitmap = new Bitmap(stream);
				if(transparent != Color.Empty)
					bitmap.MakeTransparent(transparent);
				return bitmap;
			}
		}
	}
}
