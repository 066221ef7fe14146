/*
 * Places a band's smart-tag button beside its caption text, three units above the band, following
 * the layout direction.
 */
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class BandSmartTagSelectionItem : SmartTagSelectionItem {
        public BandSmartTagSelectionItem(Band band, XRControlDesignerBase designer, bool rightToLeft)
            : base(band, designer, rightToLeft) {
        }
        protected override RectangleF GetRectangleRelativeToView(RectangleF baseRect) {
            // A missing view info triggers one invalidation and retry; if it is still missing, the
            // rectangle is returned unmoved.
            BandViewInfo viewInfo = svcBandViewInfo.GetViewInfoByBand((DevExpress.XtraReports.UI.Band)fControl);
            if(viewInfo == null) {
                svcBandViewInfo.InvalidateViewInfo();
                viewInfo = svcBandViewInfo.GetViewInfoByBand((DevExpress.XtraReports.UI.Band)fControl);
            }
            if(viewInfo != null) {
                // Right-to-left puts the button 2 units left of the text: text left 100 and width
                // 16 give x 82.
                if(RightToLeft)
                    baseRect.Location = new PointF(viewInfo.TextBounds.Left - 2f - baseRect.Width, viewInfo.Bounds.Top - 3f);
                else
                    baseRect.Location = new PointF(viewInfo.TextBounds.Right + 2f, viewInfo.Bounds.Top - 3f);
            }          
            return baseRect;
        }
    }
}
