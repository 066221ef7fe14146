/*
 * Stand-in for the reporting engine's resource loader: a bitmap by its name beside a type, with
 * one color made transparent.
 */
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Native {
	public partial class ResLoaderBase {
		public static Bitmap LoadBitmap(string name, Type type, Color transparentColor) {
			Bitmap bitmap = (Bitmap)ResourceImageHelperCore.CreateImageFromResources(type.Namespace + "." + name, type.Assembly);
			if(bitmap != null && !transparentColor.IsEmpty)
				bitmap.MakeTransparent(transparentColor);
			return bitmap;
		}
	}
}
