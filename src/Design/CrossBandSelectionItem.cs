/*
 * Marks a selected report element that spans several report sections. Every mouse event and hit
 * test first calls UpdateInsideRect with the band involved, then hands off to the base selection
 * logic.
 */
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    using System.Drawing.Design;

    /// <summary>
    /// Because the element crosses bands, the band given by each event can differ from the previous
    /// one. Updating before every delegation keeps the base handling in step with the band under
    /// the pointer.
    /// </summary>
    class CrossBandSelectionItem : SelectionItem {
        public CrossBandSelectionItem(XRControl ctl, XRControlDesigner designer, bool primary) :
            base(ctl, designer, primary) {
        }
        public override void HandleMouseMove(object sender, BandMouseEventArgs args) {
            UpdateInsideRect(args.Band);
            base.HandleMouseMove(sender, args);
        }
        public override void HandleMouseDown(object sender, BandMouseEventArgs args) {
            UpdateInsideRect(args.Band);
            base.HandleMouseDown(sender, args);
        }
        public override void HandleMouseUp(object sender, BandMouseEventArgs args) {
            UpdateInsideRect(args.Band);
            base.HandleMouseUp(sender, args);
        }
        public override void HandleDoubleClick(object sender, BandMouseEventArgs e) {
            UpdateInsideRect(e.Band);
            base.HandleDoubleClick(sender, e);
        }
        public override bool ContainsPoint(Point pt, BandViewInfo viewInfo) {
            UpdateInsideRect(viewInfo.Band);
            return base.ContainsPoint(pt, viewInfo);
        }
    }
}
