/*
 * A drop position reporting the Create action, built only from a target control and a rectangle.
 */
using DevExpress.XtraReports.UI;
namespace DevExpress.XtraReports.Design.DragDrop {
    public class ControlCreatePosition : ControlPosition {
        public override DragDropAction DragDropAction {
            get { return DragDropAction.Create; }
        }
        public ControlCreatePosition(XRControl target, System.Drawing.RectangleF rect) : base(target, rect) {
        }
    }
}
