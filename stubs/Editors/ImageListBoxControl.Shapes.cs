/*
 * Stand-in for the UI suite's image list box: the event that lets an item be shown under another
 * text.
 */
using DevExpress.XtraEditors.Drawing;

namespace DevExpress.XtraEditors {
	public partial class ImageListBoxControl {
		public event CustomItemDisplayTextEventHandler CustomItemDisplayText;
	}
}
