/*
 * Stand-in for the printing library's image source: an image a report shows.
 */
using System.Drawing;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class ImageSource {
		public static bool IsNullOrEmpty(ImageSource imageSource) {
			return imageSource == null || imageSource.Image == null && imageSource.SvgImage == null;
		}
	}
}
