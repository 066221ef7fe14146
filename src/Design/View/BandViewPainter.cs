/*
 * Paints one band's area in the design view: the area filled in the band colour with a frame, and
 * the band's controls as framed rectangles with their text, in their colours and font at the view's
 * zoom. Subclasses paint more over it.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
	/// <summary>
	/// Paints a band's area from the layout that the host's band view-info service holds for it.
	/// Draw records the band first, so DrawContent and subclasses read it from Band. The area is
	/// filled and framed, then each control is drawn, walking nested controls depth first so a
	/// child is painted over its parent. Control rectangles come from the same service, and text
	/// follows the current zoom.
	/// </summary>
	public class BandViewPainter : BandViewPainterBase<IBandViewInfo>, IBandViewPainter {
		protected readonly IDesignerHost designerHost;
		public BandViewPainter(IServiceProvider serviceProvider, PrintingSystem printingSystem) {
			designerHost = (IDesignerHost)serviceProvider.GetService(typeof(IDesignerHost));
		}
		public Band Band { get; private set; }
		protected XtraReport Report { get { return designerHost.RootComponent as XtraReport; } }
		protected ZoomService ZoomService { get { return ZoomService.GetInstance(designerHost); } }
		public void Draw(IGraphicsCache cache, Band band) {
			Band = band;
			DrawContent(cache);
		}
		protected virtual void DrawContent(IGraphicsCache cache) {
			IBandViewInfoService service = designerHost.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
			BandViewInfo viewInfo = service?.GetViewInfoByBand(Band);
			// If the service is missing, or it has no layout for this band, nothing is drawn.
			if(viewInfo == null)
				return;
			Rectangle area = Rectangle.Round(viewInfo.BandBounds);
			cache.FillRectangle(cache.GetSolidBrush(BackColor), area);
			cache.Graphics.DrawRectangle(SystemPens.ControlDark, area);
			DrawControls(cache, service, Band, viewInfo);
		}
		void DrawControls(IGraphicsCache cache, IBandViewInfoService service, XRControl parent, BandViewInfo viewInfo) {
			foreach(XRControl control in parent.Controls) {
				DrawControl(cache.Graphics, control, Rectangle.Round(service.GetControlClientBounds(control, viewInfo)), control.Text, ZoomService.ZoomFactor);
				DrawControls(cache, service, control, viewInfo);
			}
		}
		internal static void DrawControl(Graphics graphics, XRControl control, Rectangle rect, string text, float zoomFactor) {
			Color backColor = control.GetEffectiveBackColor();
			// A fully transparent back colour skips the fill, leaving the band colour under the
			// control's frame.
			if(backColor.A > 0)
				using(Brush brush = new SolidBrush(backColor))
					graphics.FillRectangle(brush, rect);
			graphics.DrawRectangle(Pens.Gray, rect);
			Font font = control.GetEffectiveFont();
			// The effective font is scaled by the zoom factor, keeping its unit and style. A
			// 9-point font at zoom 1.5 is drawn at 13.5 points, and the scaled copy is disposed
			// after drawing.
			using(Font zoomed = new Font(font.FontFamily, font.Size * zoomFactor, font.Style, font.Unit))
				TextRenderer.DrawText(graphics, text, zoomed, rect, control.GetEffectiveForeColor(), TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
		}
	}
}
