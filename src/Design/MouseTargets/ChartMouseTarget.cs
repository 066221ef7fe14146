/*
 * Mouse target of a chart control: the mouse goes to the chart designer's navigation first, in the
 * chart's own pixels, so a zoom drag on the chart shows its rectangle over the chart; any other
 * mouse use is a report control's.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.MouseTargets {
	public class ChartMouseTarget : ControlMouseTarget {
		public ChartMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		ChartNavigationController NavigationController {
			get {
				XRChartDesigner designer = Designer as XRChartDesigner;
				return designer != null ? designer.NavigationController : null;
			}
		}
		Point ToChartPoint(Point pt) {
			PointF location = BandViewSvc.GetControlClientBounds(XRControl).Location;
			float zoomFactor = ZoomService.GetInstance(ServiceProvider).ZoomFactor;
			return Point.Round(new PointF((pt.X - location.X) / zoomFactor, (pt.Y - location.Y) / zoomFactor));
		}
		public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
			ChartNavigationController navigation = NavigationController;
			if(navigation != null && navigation.OnMouseDown(e.Button, ToChartPoint(e.Location), Control.ModifierKeys)) {
				((Control)sender).Invalidate();
				return;
			}
			base.HandleMouseDown(sender, e);
		}
		public override void HandleMouseMove(object sender, BandMouseEventArgs e) {
			ChartNavigationController navigation = NavigationController;
			if(navigation != null && navigation.OnMouseMove(ToChartPoint(e.Location))) {
				((Control)sender).Invalidate();
				return;
			}
			base.HandleMouseMove(sender, e);
		}
		public override void HandleMouseUp(object sender, BandMouseEventArgs e) {
			ChartNavigationController navigation = NavigationController;
			if(navigation != null && navigation.OnMouseUp()) {
				((Control)sender).Invalidate();
				return;
			}
			base.HandleMouseUp(sender, e);
		}
	}
}
