/*
 * Stand-in for the printing library's list of image resource ids.
 */
using System.Collections.Generic;

namespace DevExpress.XtraPrinting.Drawing {
	public partial class ImageItemContainer : IImageItemContainer {
		readonly string[] ids;
		public ImageItemContainer(string[] ids) {
			this.ids = ids;
		}
		public IEnumerable<string> ImageIds { get { return ids; } }
	}
}
