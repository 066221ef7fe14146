/*
 * Stand-in for the UI suite's SVG image: the names of the elements it cannot draw.
 */
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		static readonly HashSet<string> knownTags = new HashSet<string> { "svg", "g", "path", "rect", "circle", "ellipse", "line", "polyline", "polygon",
			"text", "tspan", "defs", "style", "title", "desc", "use", "symbol", "linearGradient", "radialGradient", "stop", "clipPath", "image", "metadata" };
		public IEnumerable<string> UnknownTags {
			get { return styles.Concat(elements.SelectMany(element => element.DescendantsAndSelf())).Select(element => element.Name.LocalName).Where(name => !knownTags.Contains(name)).ToArray(); }
		}
	}
}
