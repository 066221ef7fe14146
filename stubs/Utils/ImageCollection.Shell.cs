/*
 * Stand-in for the UI-control suite's list of bitmaps.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ImageCollection {
		readonly List<Image> images = new List<Image>();
		public DefaultBoolean IsDpiAware { get; set; }
		public List<Image> Images { get { return images; } }
		public void AddImage(Image image) {
			images.Add(image);
		}
		public void Clear() {
			images.Clear();
		}
	}
}
