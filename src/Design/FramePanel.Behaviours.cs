/*
 * Hands each control painted in the view to its designer's behaviour, which adorns it: the control
 * is handed over as a brick holding a brick for each of its child controls. A vertical band is
 * painted by the vertical-band painter, with the cross-band lines and boxes over it, clipped to the
 * page between its margins.
 */
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.Behaviours;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class FramePanel {
		void AdornControl(Graphics graphics, XRControl control, RectangleF bounds) {
			XRControlDesigner designer = host.GetDesigner(control) as XRControlDesigner;
			IDesignerBehaviourService service = host.GetService(typeof(IDesignerBehaviourService)) as IDesignerBehaviourService;
			IDesignerBehaviour behaviour = designer != null && service != null ? service.GetBehaviour(designer) : null;
			if(behaviour == null)
				return;
			VisualBrick brick = new VisualBrick(control);
			foreach(XRControl child in control.Controls)
				brick.Bricks.Add(new VisualBrick(child));
			behaviour.AdornControl(new ControlDrawEventArgs(new DrawEventArgs(new GdiGraphics(graphics), brick, bounds), false));
		}
		void DrawVerticalBand(Graphics graphics, Band band) {
			IReportDesigner designer = host.GetDesigner(host.RootComponent) as IReportDesigner;
			using(GraphicsCache cache = new GraphicsCache(graphics))
				new VerticalBandViewPainter(host, designer?.PrintingSystem).Draw(cache, band);
		}
		RectangleF GetVerticalBandClipBounds(BandViewInfo viewInfo) {
			XtraReport report = frame.Report;
			float left = ReportFrame.Indent + AutoScrollPosition.X;
			return RectangleF.FromLTRB(left + frame.Zoom.ToScaledPixels(report.Margins.Left, report.Dpi), viewInfo.BoundsF.Top, left + frame.Zoom.ToScaledPixels(report.PageWidth - report.Margins.Right, report.Dpi), viewInfo.BoundsF.Bottom);
		}
	}
}
