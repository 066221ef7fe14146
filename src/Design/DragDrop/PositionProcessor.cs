/*
 * Base for classes that act on one chosen drop position, keeping the designer host and the
 * position given at construction.
 */
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.DragDrop {
    public abstract class PositionProcessor<T> where T : PositionBase {
        protected IDesignerHost Host { get; }
        protected T PositionInfo { get; }
        public PositionProcessor(IDesignerHost host, T positionInfo) {
            Host = host;
            PositionInfo = positionInfo;
        }
    }
}
