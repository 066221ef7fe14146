/*
 * The design view's mouse-wheel zoom: turning the wheel with Ctrl held zooms the view in or out
 * through the zoom service by a tenth per wheel notch, never below a tenth, instead of scrolling.
 */
using System;
using System.Windows.Forms;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		const float ZoomStep = 0.1f;
		const float MinZoomFactor = 0.1f;
		bool HandleMouseWheelZoom(MouseEventArgs e) {
			if((ModifierKeys & Keys.Control) != Keys.Control)
				return false;
			ZoomService zoom = ZoomService.GetInstance(host);
			zoom.ZoomFactor = Math.Max(MinZoomFactor, zoom.ZoomFactor + ZoomStep * e.Delta / SystemInformation.MouseWheelScrollDelta);
			return true;
		}
	}
}
