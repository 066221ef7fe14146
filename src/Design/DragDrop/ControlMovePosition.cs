/*
 * A drop position reporting the Move action. It can be built from a rectangle or from an
 * ActionInfo, and both are passed straight through to ControlPosition.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design.View;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlMovePosition : ControlPosition {
        public override DragDropAction DragDropAction {
            get { return DragDropAction.Move; }
        }
        public ControlMovePosition(XRControl target, System.Drawing.RectangleF rect) : base(target, rect) {
        }
        public ControlMovePosition(XRControl target, ActionInfo actionInfo) : base(target, actionInfo) {
        }
    }
}
