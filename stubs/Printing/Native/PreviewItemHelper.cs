/*
 * Stand-in for the printing library's images of its preview items: a vector image by name, from
 * the printing images embedded beside this class (blank placeholders here).
 */
using DevExpress.Utils;
using DevExpress.Utils.Svg;

namespace DevExpress.XtraPrinting.Native {
	public static partial class PreviewItemHelper {
		public static SvgImage GetSvgImage(string name) {
			return ResourceImageHelperCore.CreateSvgImageFromResources("DevExpress.XtraPrinting.SvgImages." + name + ".svg", typeof(PreviewItemHelper).Assembly);
		}
	}
}
