/*
 * Stand-in for the UI-control suite's list of vector images.
 */
using System.Collections.ObjectModel;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils {
	public partial class SvgImageCollection : Collection<SvgImage> {
	}
}
