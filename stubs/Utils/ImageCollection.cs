/*
 * Stand-in for the UI-control suite's image collection: a component holding images of one size.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ImageCollection : Component {
		public List<Image> Images { get; } = new List<Image>();
		public Size ImageSize { get; set; } = new Size(16, 16);
		public void AddImage(Image image) {
			Images.Add(image);
		}
	}
}
