/*
 * Marks a selected report control, taking its selection rectangle from the control's client bounds
 * in the band view.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
    public class ControlSelectionItem : SelectionItem {
        public ControlSelectionItem(XRControl control, XRControlDesigner designer, bool primary): base(control, designer, primary) {
            fRect = svcBandViewInfo.GetControlClientBounds(control);
        }
    }
}
