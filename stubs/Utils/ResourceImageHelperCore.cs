/*
 * Stand-in for the UI-control suite's loader of embedded images: the resource named after the
 * given type's namespace and the given name, in that type's assembly, read as a raster image, an
 * icon or a vector image; null when the assembly has no such resource.
 */
using System;
using System.Drawing;
using System.IO;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public static partial class ResourceImageHelperCore {
		public static Image CreateImageFromResources(string name, Type type) {
			using(Stream stream = GetStream(name, type))
				return stream != null ? new Bitmap(stream) : null;
		}
		public static Icon CreateIconFromResources(string name, Type type) {
			using(Stream stream = GetStream(name, type))
				return stream != null ? new Icon(stream) : null;
		}
		public static SvgImage CreateSvgImageFromResources(string name, Type type) {
			using(Stream stream = GetStream(name, type))
				return stream != null ? SvgImage.FromStream(stream) : null;
		}
		static Stream GetStream(string name, Type type) {
			return type.Assembly.GetManifestResourceStream(type.Namespace + "." + name);
		}
	}
}
