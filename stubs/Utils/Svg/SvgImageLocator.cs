/*
 * Stand-in for the utilities' lookup of built-in vector images by name.
 */
namespace DevExpress.Utils.Svg {
	public static partial class SvgImageLocator {
		public static SvgImage GetMiscImage(string name) {
			return new SvgImage(name);
		}
	}
}
