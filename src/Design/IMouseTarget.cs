/*
 * Mouse handlers receive band mouse events for move, down, up and double click, plus a plain event
 * for leave.
 */
namespace DevExpress.XtraReports.Design {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// A target to handle mouse-related notifications within a designer.
    /// </summary>
    public interface IMouseTarget {
        void HandleMouseMove(object sender, BandMouseEventArgs e);
        void HandleMouseDown(object sender, BandMouseEventArgs e);
        void HandleMouseUp(object sender, BandMouseEventArgs e);
        void HandleDoubleClick(object sender, BandMouseEventArgs e);
        void HandleMouseLeave(object sender, EventArgs e);
        /// <summary>
        /// Hit-tests a point against the given band view info.
        /// </summary>
        bool ContainsPoint(Point pt, Design.View.BandViewInfo viewInfo);
        /// <summary>
        /// Receives a selection rectangle and a component to select by default.
        /// </summary>
        void CommitSelection(RectangleF bounds, IComponent defaultSelection);
        bool IsDisposed { get; }
    }
}
