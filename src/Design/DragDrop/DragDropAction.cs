/*
 * The outcomes a drag-and-drop operation can have: none, move, copy, create or change.
 */
namespace DevExpress.XtraReports.Design.DragDrop {
    public enum DragDropAction {
        None,
        Move,
        Copy,
        Create,
        Change,
    }
}
