/*
 * Stand-in for the utilities' image list that holds bitmaps and vector images alike.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils.Svg;

namespace DevExpress.Utils.Controls {
	public partial class UniversalImageCollection {
		readonly List<object> images = new List<object>();
		public int Count { get { return images.Count; } }
		public object this[int index] { get { return images[index]; } }
		public void Add(object image) {
			images.Add(image);
		}
		public Image GetImage(int index) {
			object image = images[index];
			return image as Image ?? (image as SvgImage)?.Render(new Size(16, 16));
		}
	}
}
