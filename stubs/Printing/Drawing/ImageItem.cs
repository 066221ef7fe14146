/*
 * Stand-in for the printing library's named image of a report's image collection, shown in the
 * designer as a thumbnail by the project's image item editor.
 */
using System.ComponentModel;
using System.Drawing.Design;

namespace DevExpress.XtraPrinting.Drawing {
	[Editor("DevExpress.XtraReports.Design.ImageItemEditor, Designer", typeof(UITypeEditor))]
	public partial class ImageItem {
		public ImageItem(string id, ImageSource imageSource) {
			Id = id;
			ImageSource = imageSource;
		}
		public string Id { get; set; }
		public ImageSource ImageSource { get; set; }
	}
}
