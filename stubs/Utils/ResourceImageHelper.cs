/*
 * Stand-in for the suite's resource image helper: a bitmap or a vector image read from an
 * assembly's resource of the given name.
 */
using System.Drawing;
using System.Reflection;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public static partial class ResourceImageHelper {
		public static Image CreateImageFromResources(string name, Assembly assembly) {
			return ResourceImageHelperCore.CreateImageFromResources(name, assembly);
		}
		public static SvgImage CreateSvgImageFromResources(string name, Assembly assembly) {
			return ResourceImageHelperCore.CreateSvgImageFromResources(name, assembly);
		}
	}
}
