/*
 * Stand-in for the reporting engine's image resource of a report: an id and an image.
 */
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public partial class ImageItem {
		public string Id { get; set; }
		public Image Image { get; set; }
	}
}
