/*
 * Stand-in for the UI-control suite's skin: its named elements, made on first use, its named
 * properties and its system colours.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Skins {
	public partial class Skin {
		readonly Dictionary<string, SkinElement> elements = new Dictionary<string, SkinElement>();
		public Skin(string name) {
			Name = name;
		}
		public string Name { get; }
		public SkinProperties Properties { get; } = new SkinProperties();
		public SkinElement this[string elementName] {
			get {
				SkinElement element;
				if(!elements.TryGetValue(elementName, out element))
					elements.Add(elementName, element = new SkinElement(this, elementName));
				return element;
			}
		}
		public Color GetSystemColor(Color color) {
			return color.IsSystemColor ? Color.FromArgb(color.ToArgb()) : color;
		}
	}
}
