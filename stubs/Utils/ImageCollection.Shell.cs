/*
 * Stand-in for the UI-control suite's list of bitmaps.
 */
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils {
	public partial class ImageCollection {
		public DefaultBoolean IsDpiAware { get; set; }
		public void Clear() {
			images.Clear();
		}
	}
}
