/*
 * Wraps brick drawing arguments for designer adornment, exposing their bounds and brick, a flag
 * for drawing the bound-control image, and a GDI+ Graphics.
 */
using System;
using System.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours {
    public class ControlDrawEventArgs : EventArgs {
        bool shouldDrawBoundControlImage;
        DrawEventArgs e;
        Graphics graph;

        public RectangleF Bounds { get { return e.Bounds; } }
        public VisualBrick Brick { get { return e.Brick; } }
        public bool ShouldDrawBoundControlImage { get { return shouldDrawBoundControlImage; } }
        /// <summary>
        /// Returns null when the underlying UniGraphics is not a GdiGraphics. A non-null result is
        /// cached; a null result is looked up again on the next access.
        /// </summary>
        public Graphics Graph {
            get {
                if (graph == null) {
                    GdiGraphics gdiGr = e.UniGraphics as GdiGraphics;
                    if (gdiGr != null)
                        graph = gdiGr.Graphics;
                }
                return graph;
            }
        }
        public ControlDrawEventArgs(DrawEventArgs e, bool shouldDrawBoundControlImage) {
            this.e = e;
            this.shouldDrawBoundControlImage = shouldDrawBoundControlImage;
        }
    }
}
