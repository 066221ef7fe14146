/*
 * Contracts for drag and drop. Two services return a drag handler, one for a dragged data object
 * and one for a report explorer component. The handler then receives the enter, over, drop, leave
 * and feedback events.
 */
using System.Windows.Forms;
namespace DevExpress.XtraReports.Design {
    public interface IDragDropService {
        IDragHandler GetDragHandler(System.Windows.Forms.IDataObject data);
    }
    public interface IDragHandler {
        void HandleDragEnter(object sender, DragEventArgs e);
        void HandleDragOver(object sender, DragEventArgs e);
        void HandleDragDrop(object sender, DragEventArgs e);
        void HandleDragLeave(object sender, System.EventArgs e);
        void HandleGiveFeedback(object sender, GiveFeedbackEventArgs e);
    }
    public interface IReportExplorerDragDropService {
        IDragHandler GetDragHandler(System.ComponentModel.IComponent component);
    }
}
