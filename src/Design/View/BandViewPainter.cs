/*
 * Paints one band's area in the design view: the area filled in the band colour with a frame, and
 * the band's controls as framed rectangles with their text. Subclasses paint more over it.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.View {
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
			if(viewInfo == null)
				return;
			Rectangle area = Rectangle.Round(viewInfo.BandBounds);
			cache.FillRectangle(cache.GetSolidBrush(BackColor), area);
			cache.Graphics.DrawRectangle(SystemPens.ControlDark, area);
			DrawControls(cache, service, Band, viewInfo);
		}
		void DrawControls(IGraphicsCache cache, IBandViewInfoService service, XRControl parent, BandViewInfo viewInfo) {
			foreach(XRControl control in parent.Controls) {
				Rectangle rect = Rectangle.Round(service.GetControlClientBounds(control, viewInfo));
				cache.Graphics.DrawRectangle(Pens.Gray, rect);
				TextRenderer.DrawText(cache.Graphics, control.Text, Control.DefaultFont, rect, Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
				DrawControls(cache, service, control, viewInfo);
			}
		}
	}
}
