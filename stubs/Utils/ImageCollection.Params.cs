/*
 * Stand-in for the utilities' list of bitmaps of one size.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ImageCollection {
		public ImageCollection() {
		}
		public ImageCollection(Size imageSize) {
			ImageSize = imageSize;
		}
	}
}
