/*
 * Stand-in for the UI-control suite's loader of images embedded in an assembly: a bitmap or a
 * vector image by its full resource name (or its name beside a type), or null when the assembly
 * holds no such resource.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public static partial class ResourceImageHelperCore {
		public static Image CreateImageFromResources(string name, Assembly assembly) {
			Stream stream = assembly.GetManifestResourceStream(name);
			if(stream == null)
				return null;
			using(stream)
			using(Image image = Image.FromStream(stream))
				return new Bitmap(image);
		}
		public static SvgImage CreateSvgImageFromResources(string name, Assembly assembly) {
			Stream stream = assembly.GetManifestResourceStream(name);
			return stream == null ? null : SvgImage.FromStream(stream);
		}
	}
}
