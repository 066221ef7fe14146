/*
 * Stand-in for the printing library's image source: a bitmap an image control shows.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class ImageSource {
		public ImageSource(Image image) {
			Image = image;
		}
		public Image Image { get; private set; }
	}
}
