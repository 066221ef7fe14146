/*
 * A contract returning the drag handler used for field list drags.
 */
namespace DevExpress.XtraReports.Design {
    public interface IFieldListDragDropService {
        IDragHandler GetDragHandler();
    }
}
