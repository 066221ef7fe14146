/*
 * Stand-in for the utilities' icon of a type: a vector image named after the type.
 */
using System;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public static partial class IconImageProvider {
		public static IconImage GetIconImage(Type type, Enum size, bool svg) {
			return new IconImage(SvgImageLocator.GetMiscImage(type.Name));
		}
	}
}
