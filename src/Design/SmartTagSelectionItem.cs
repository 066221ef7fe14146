/*
 * Smart-tag button of a selected component in the design view: a small square whose place the
 * subclass works out from the view, painted by the smart-tag painter.
 */
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public abstract partial class SmartTagSelectionItem : SelectionItemBase {
		protected XRControl fControl;
		protected XRControlDesignerBase fDesigner;
		protected IBandViewInfoService svcBandViewInfo;
		readonly SmartTagPainter painter = new SmartTagPainterFlat();
		protected SmartTagSelectionItem(XRControl control, XRControlDesignerBase designer, bool rightToLeft) {
			fControl = control;
			fDesigner = designer;
			RightToLeft = rightToLeft;
			svcBandViewInfo = control.Site?.GetService(typeof(IBandViewInfoService)) as IBandViewInfoService;
		}
		public bool RightToLeft { get; }
		public SmartTagState SmartTagState { get; set; }
		public RectangleF Bounds { get { return GetRectangleRelativeToView(new RectangleF(0, 0, painter.ItemWidth, painter.ItemWidth)); } }
		protected abstract RectangleF GetRectangleRelativeToView(RectangleF baseRect);
		public override void Draw(Graphics graphics) {
			SmartTagViewInfo viewInfo = new SmartTagViewInfo() { SmartTagRect = Bounds, SmartTagState = SmartTagState, RightToLeft = RightToLeft };
			using(GraphicsCache cache = new GraphicsCache(graphics))
				painter.DrawObject(viewInfo, cache);
		}
	}
}
