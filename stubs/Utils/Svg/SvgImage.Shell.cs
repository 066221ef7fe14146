/*
 * Stand-in for the UI-control suite's vector image: the SVG document it was read from, as its root
 * attributes, its style elements and its other elements; a clone copies all of them.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		readonly XElement root;
		readonly List<XElement> elements;
		readonly List<XElement> styles;
		public SvgImage(string document) {
			XElement parsed = XElement.Parse(document);
			root = new XElement(parsed.Name, parsed.Attributes());
			styles = parsed.Elements().Where(element => element.Name.LocalName == "style").ToList();
			elements = parsed.Elements().Where(element => element.Name.LocalName != "style").ToList();
		}
		public string Document {
			get { return new XElement(root.Name, root.Attributes(), styles, elements).ToString(); }
		}
		public List<XElement> Elements { get { return elements; } }
		public List<XElement> Styles { get { return styles; } }
		public SvgImage Clone() {
			return new SvgImage(Document);
		}
		public static SvgImage FromStream(Stream stream) {
			using(StreamReader reader = new StreamReader(stream))
				return new SvgImage(reader.ReadToEnd());
		}
	}
}
