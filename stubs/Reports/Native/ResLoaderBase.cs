/*
 * Stand-in for the reporting engine's resource loader: a bitmap embedded beside the given type,
 * with one color made transparent unless the color is empty.
 */
using System;
using System.Drawing;
using System.IO;

namespace DevExpress.XtraReports.Native {
	public partial class ResLoaderBase {
		public static Bitmap LoadBitmap(string name, Type type, Color transparentColor) {
			using(Stream stream = type.Assembly.GetManifestResourceStream(type.Namespace + "." + name)) {
				if(stream == null)
					return null;
				Bitmap bitmap = new Bitmap(stream);
				if(!transparentColor.IsEmpty)
					bitmap.MakeTransparent(transparentColor);
				return bitmap;
			}
		}
	}
}
