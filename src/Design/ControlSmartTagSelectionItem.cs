/*
 * Places the smart-tag button of a selected report control just outside the control's top right
 * corner, or its top left corner when the layout runs right to left.
 */
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class ControlSmartTagSelectionItem : SmartTagSelectionItem {
		public ControlSmartTagSelectionItem(XRControl control, XRControlDesignerBase designer, bool rightToLeft)
			: base(control, designer, rightToLeft) {
		}
		protected override RectangleF GetRectangleRelativeToView(RectangleF baseRect) {
			RectangleF bounds = svcBandViewInfo.GetControlClientBounds(fControl);
			baseRect.Location = new PointF(RightToLeft ? bounds.Left - 4f - baseRect.Width : bounds.Right + 4f, bounds.Top);
			return baseRect;
		}
	}
}
