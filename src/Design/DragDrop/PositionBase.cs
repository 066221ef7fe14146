/*
 * Holds a drop's target control and its ActionInfo. The rectangle constructor wraps the rectangle
 * in a new ActionInfo and delegates to the other constructor.
 */
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class PositionBase {
        public XRControl TargetControl { get; }
        public ActionInfo ActionInfo { get; }
        public PositionBase(XRControl target, System.Drawing.RectangleF rect) : this(target, new ActionInfo(rect)) {
        }
        public PositionBase(XRControl target, ActionInfo actionInfo) {
            this.TargetControl = target;
            this.ActionInfo = actionInfo;
        }
    }
}
