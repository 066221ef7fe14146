/*
 * Stand-in for the suite's SVG image: read from a stream, as a resource loads it.
 */
using System.IO;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		public SvgImage(Stream stream) : this(new StreamReader(stream).ReadToEnd()) {
		}
	}
}
