/*
 * Stand-in for the UI-control suite's vector image: the SVG document it was read from.
 */
using System.IO;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		public SvgImage(string document) {
			Document = document;
		}
		public string Document { get; private set; }
		public static SvgImage FromStream(Stream stream) {
			using(StreamReader reader = new StreamReader(stream))
				return new SvgImage(reader.ReadToEnd());
		}
	}
}
