/*
 * A Change drop position for a cross tab. It holds the CrossTabChangeAction and an optional
 * SupportCell, which the processor uses as the cell after which a new field is inserted. A null
 * SupportCell means the field goes to the start of the row or column fields.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Design.DragDrop {
    public class CrossTabChangePosition : ControlPosition {
        public CrossTabChangeAction ChangeAction { get; }
        public XRCrossTabCell SupportCell { get; }

        public override DragDropAction DragDropAction {
            get { return DragDropAction.Change; }
        }
        /// <summary>
        /// This constructor leaves SupportCell null.
        /// </summary>
        public CrossTabChangePosition(XRControl target, View.ActionInfo actionInfo, CrossTabChangeAction changeAction) : base(target, actionInfo) {
            this.ChangeAction = changeAction;
        }
        public CrossTabChangePosition(XRControl target, System.Drawing.RectangleF rect, CrossTabChangeAction changeAction)
            : this(target, rect, changeAction, null) {
        }
        public CrossTabChangePosition(XRControl target, System.Drawing.RectangleF rect, CrossTabChangeAction changeAction, XRCrossTabCell supportCell)
            : base(target, rect) {
            this.ChangeAction = changeAction;
            this.SupportCell = supportCell;
        }
    }
}
