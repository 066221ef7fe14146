/*
 * Stand-in for the suite's SVG image: the document's root with its style and drawing elements,
 * and the size its root gives.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		readonly XElement root;
		/// <summary>
		/// This stub keeps the root's child elements as raw XML, with style elements held apart
		/// from the rest, while the suite's SvgImage parses the document into its own element
		/// objects.
		/// </summary>
		readonly List<XElement> elements;
		readonly List<XElement> styles;
		public SvgImage(string document) {
			XElement parsed = XElement.Parse(document);
			root = new XElement(parsed.Name, parsed.Attributes());
			styles = parsed.Elements().Where(element => element.Name.LocalName == "style").ToList();
			elements = parsed.Elements().Where(element => element.Name.LocalName != "style").ToList();
		}
		public static SvgImage FromStream(Stream stream) {
			using(StreamReader reader = new StreamReader(stream))
				return new SvgImage(reader.ReadToEnd());
		}
		public string Document {
			get { return new XElement(root.Name, root.Attributes(), styles, elements).ToString(); }
		}
		public List<XElement> Elements { get { return elements; } }
		public List<XElement> Styles { get { return styles; } }
		public double Width { get { return GetSize("width"); } }
		public double Height { get { return GetSize("height"); } }
		double GetSize(string name) {
			double value;
			string text = (string)root.Attribute(name);
			return text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
		public SvgImage Clone() {
			return new SvgImage(Document);
		}
	}
}
