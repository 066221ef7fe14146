/*
 * A drop position that reports the Change action and carries the ControlChangeAction. The
 * processor reads that action to choose between assigning a data binding and an expression binding
 * on the target control.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlChangePosition : ControlPosition {
        public ControlChangeAction ChangeAction { get; }
    
        public override DragDropAction DragDropAction {
            get { return DragDropAction.Change; }
        }
        public ControlChangePosition(XRControl target, System.Drawing.RectangleF rect, ControlChangeAction changeAction) : base(target, rect) {
            this.ChangeAction = changeAction;
        }
        public ControlChangePosition(XRControl target, View.ActionInfo actionInfo, ControlChangeAction changeAction)
            : base(target, actionInfo) {
            this.ChangeAction = changeAction;
        }
    }
}
