/*
 * Stand-in for the utilities' vector image: a named list of elements and styles that can be
 * cloned and drawn to a bitmap of a given size.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils.Svg {
	public partial class SvgImage {
		public string Name { get; private set; }
		public Image Render(Size size) {
			return new Bitmap(size.Width, size.Height);
		}
	}
}
