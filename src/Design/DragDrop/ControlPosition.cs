/*
 * Abstract base for control drop positions. Subclasses override DragDropAction, which reports None
 * here, to state which kind of drop the position stands for.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    public abstract class ControlPosition : PositionBase {
        public virtual DragDropAction DragDropAction {
            get { return DragDropAction.None; }
        }
        public ControlPosition(XRControl control, System.Drawing.RectangleF rect) : base(control, rect) {
        }
        public ControlPosition(XRControl target, View.ActionInfo actionInfo) : base(target, actionInfo) { }
    }
}
