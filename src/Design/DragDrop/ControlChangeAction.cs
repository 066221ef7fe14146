/*
 * Kinds of change applied to a control: binding, expression or mail merge.
 */
namespace DevExpress.XtraReports.Design.DragDrop {
    public enum ControlChangeAction {
        AssignBinding,
        AssignExpression,
        AssignMailMerge
    }
}
