/*
 * Stand-in for the utilities' vector image: a named list of elements and styles that can be
 * cloned and drawn to a bitmap of a given size.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		public SvgImage(string name) {
			Name = name;
		}
		public string Name { get; private set; }
		public List<string> Elements { get; } = new List<string>();
		public List<string> Styles { get; } = new List<string>();
		public SvgImage Clone() {
			var clone = new SvgImage(Name);
			clone.Elements.AddRange(Elements);
			clone.Styles.AddRange(Styles);
			return clone;
		}
		public Image Render(Size size) {
			return new Bitmap(size.Width, size.Height);
		}
	}
}
