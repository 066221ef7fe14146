/*
 * Adorns a chart control in the report designer by drawing the chart navigation's drag rectangle
 * over it. AdornControl runs the base adornment and then calls InvokeDraw. InvokeDraw switches the
 * graphics to pixel units, clears any transform, moves the origin to the control's client
 * location, runs DrawZoomRectangle, and restores the saved state so later drawing is unaffected.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraCharts.Designer;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours {
    class ChartDesignerBehaviour : DesignerBehaviour {
        static void InvokeDraw(Graphics gr, PointF pos, Action<Graphics> action) {
            GraphicsState state = gr.Save();
            try {
                gr.PageUnit = GraphicsUnit.Pixel;
                // The existing transform is cleared, so the current zoom reaches DrawDragRectangle
                // only through the explicit ZoomFactor argument.
                gr.ResetTransform();
                gr.TranslateTransform(pos.X, pos.Y);
                action(gr);
            }
            finally {
                gr.Restore(state);
            }
        }
        XRChartDesigner ChartDesigner {
            get { return Designer as XRChartDesigner; }
        }
        public ChartDesignerBehaviour(IServiceProvider servProvider)
            : base(servProvider) {
        }
        public override void AdornControl(ControlDrawEventArgs e) {
            base.AdornControl(e);
            PointF bandLocationF = BandViewSvc.GetControlClientBounds(XRControl).Location;
            InvokeDraw(e.Graph, bandLocationF, DrawZoomRectangle);
        }
        void DrawZoomRectangle(Graphics gr) {
            var chartDesigner = ChartDesigner;
            // Nothing is drawn when the current designer is not an XRChartDesigner.
            if(chartDesigner == null)
                return;
            chartDesigner.NavigationController.DrawDragRectangle(gr, ZoomService.ZoomFactor);
        }
    }
}
