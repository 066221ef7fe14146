/*
 * Vertical bands in the design view: they stand side by side in one row, each under its own
 * caption, shifted by the report's vertical-band scroll bar; the scroll bars follow the layout. A
 * cross-band control spans from its start point to its end point and is as wide as the control. The
 * view's rulers are brought up to date together, and the view paints in the host's look and feel.
 */
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.LookAndFeel.DesignService;
using DevExpress.XtraReports.Design.VerticalBandScrolling;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportFrame {
		public UserLookAndFeel LookAndFeel { get { return DesignLookAndFeelHelper.GetLookAndFeel(host); } }
		IVerticalBandScrollService VerticalBandScrollService { get { return host.GetService(typeof(IVerticalBandScrollService)) as IVerticalBandScrollService; } }
		public void UpdateRulers() {
			UpdateHRuler();
			UpdateVRuler();
		}
		VerticalBandViewInfo CreateVerticalBandViewInfo(VerticalBand band, float height, float left, float top) {
			float width = Zoom.ToScaledPixels(band.WidthF, band.Dpi);
			VerticalBandViewInfo viewInfo = new VerticalBandViewInfo(height, width, host, null, null, new VerticalBandCaptionViewInfo(band, CaptionHeight), null);
			IVerticalBandScrollService scrollService = VerticalBandScrollService;
			viewInfo.Calculate(left - (scrollService != null ? scrollService.GetScrollOffsetOf(band) : 0), top);
			return viewInfo;
		}
		void UpdateVerticalBandScrolling() {
			IVerticalBandScrollService scrollService = VerticalBandScrollService;
			if(scrollService == null)
				return;
			scrollService.UpdateScrollValues();
			scrollService.UpdateScrollBounds();
		}
		RectangleF GetCrossBandClientBounds(XRCrossBandControl control) {
			if(control.StartBand == null || control.EndBand == null || GetViewInfoByBand(control.StartBand) == null || GetViewInfoByBand(control.EndBand) == null)
				return RectangleF.Empty;
			PointF start = ControlToClient(control.StartPointF, control.StartBand);
			PointF end = ControlToClient(control.EndPointF, control.EndBand);
			return RectangleF.FromLTRB(start.X, start.Y, end.X + Zoom.ToScaledPixels(control.WidthF, control.Dpi), end.Y);
		}
	}
}
