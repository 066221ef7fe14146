/*
 * Stand-in for the UI-control suite's scroll bar interface: repainting a part of the bar.
 */
using System.Drawing;

namespace DevExpress.XtraEditors.Internal {
	public partial interface IScrollBar {
		void Invalidate(Rectangle rect);
	}
}
