/*
 * Stand-in for the ribbon library's gallery item: caption, description, image, a tag and whether
 * it is checked.
 */
using DevExpress.Utils;

namespace DevExpress.XtraBars.Ribbon.Gallery {
	public partial class GalleryItem {
		readonly ImageOptions imageOptions = new ImageOptions();
		public string Caption { get; set; } = string.Empty;
		public string Description { get; set; } = string.Empty;
		public ImageOptions ImageOptions { get { return imageOptions; } }
		public object Tag { get; set; }
		public bool Checked { get; set; }
	}
}
