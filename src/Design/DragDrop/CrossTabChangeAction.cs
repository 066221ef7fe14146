/*
 * Kinds of cross-tab change: none, assigning a field, or inserting one horizontally or vertically.
 */
namespace DevExpress.XtraReports.Design.DragDrop {
    public enum CrossTabChangeAction {
        None,
        AssignField,
        InsertFieldAfterHorz,
        InsertFieldAfterVert
    }
}
