/*
 * Stand-in for the UI-control suite's vector image: the SVG document read from a stream, with the
 * size its root element gives.
 */
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		readonly XDocument document;
		SvgImage(XDocument document) {
			this.document = document;
		}
		public static SvgImage FromStream(Stream stream) {
			return new SvgImage(XDocument.Load(stream));
		}
		public double Width { get { return GetSize("width"); } }
		public double Height { get { return GetSize("height"); } }
		double GetSize(string name) {
			double value;
			string text = (string)document.Root.Attribute(name);
			return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}
}
