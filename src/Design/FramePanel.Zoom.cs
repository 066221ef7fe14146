/*
 * The design view's mouse-wheel zoom: turning the wheel with Ctrl held zooms the view in or out
 * through the zoom service by one step per wheel notch instead of scrolling.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		bool HandleMouseWheelZoom(MouseEventArgs e) {
			if((ModifierKeys & Keys.Control) != Keys.Control)
				return false;
			ZoomService.GetInstance(host).ZoomBy((float)e.Delta / SystemInformation.MouseWheelScrollDelta);
			return true;
		}
	}
}
