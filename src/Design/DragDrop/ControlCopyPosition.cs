/*
 * A drop position that only overrides DragDropAction to report Copy and forwards its constructor
 * arguments unchanged to ControlPosition.
 */
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlCopyPosition : ControlPosition {
        public override DragDropAction DragDropAction {
            get { return DragDropAction.Copy; }
        }
        public ControlCopyPosition(XRControl target, System.Drawing.RectangleF rect) : base(target, rect) {
        }
        public ControlCopyPosition(XRControl target, View.ActionInfo actionInfo) : base(target, actionInfo) { }
    }
}
