/*
 * Stand-in for the ribbon library's bar item that shows a gallery inside the ribbon.
 */
using DevExpress.XtraBars.Ribbon.Gallery;

namespace DevExpress.XtraBars {
	public partial class RibbonGalleryBarItem : BarItem {
		readonly InRibbonGallery gallery = new InRibbonGallery();
		public InRibbonGallery Gallery { get { return gallery; } }
	}
}
