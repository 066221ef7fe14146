/*
 * Places a newly created cross-band control from the rectangle dragged in the designer.
 * SetDefaultComponentBounds takes the drag bounds from CapturePaintService and falls back to the
 * control's own position and size. It then sets the width and walks BandViewInfos in list order:
 * the first band the rectangle intersects becomes the start band and the last becomes the end
 * band. EnsureStartEndBand fills a still-missing start or end from the margin, header or footer
 * bands. Throughout, points are converted between screen, client and band coordinates using zoom
 * and Dpi, and are snapped to the report grid when snapping is on.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Behaviours {
    class CrossBandDesignerBehaviour : DesignerBehaviour {
        XRCrossBandControl CrossBandControl { get { return XRControl as XRCrossBandControl; } }
        public CrossBandDesignerBehaviour(IServiceProvider servProvider) : base(servProvider) {
        }
		public override void SetDefaultComponentBounds() {
			CapturePaintService capturePaintSvc = ServiceProvider.GetService<CapturePaintService>();
			RectangleF dragBounds = capturePaintSvc.DragBounds;
			// The drag bounds are reset right after being read, so a later placement cannot reuse
			// the same rectangle.
			capturePaintSvc.DragBounds = Rectangle.Empty;
			CrossBandControl.SuspendLayout();
			try {
				// Both checks use a 0.001 tolerance, so an empty rectangle, or one of near-zero
				// size, is rebuilt from the control.
				if(RectHelper.RectangleFIsEmpty(dragBounds, 0.001f))
					dragBounds = GetScreenBoundsFromControl();
				if(RectHelper.RectangleFIsEmptySize(dragBounds, 0.001f))
					dragBounds.Size = GetScreenSizeFromControl();
				// Converts from zoomed screen pixels to the control's units at its Dpi.
				float width = ZoomService.FromScaledPixels(dragBounds.Width, CrossBandControl.Dpi);
				CrossBandControl.WidthF = ShouldSnapBounds ? SnapWidthToGrid(width) : width;
				foreach(BandViewInfo bvi in BandViewSvc.BandViewInfos) {
					// Report bands and vertical bands are never chosen as start or end.
					if(bvi.Band is XtraReportBase || bvi.Band is VerticalBand)
						continue;
					RectangleF bvScreenBounds = BandViewSvc.ClientToScreen(bvi.BandBoundsF);
					if(bvScreenBounds.IntersectsWith(dragBounds)) {
						RectangleF intersectRect = RectangleF.Intersect(bvScreenBounds, dragBounds);
						intersectRect = BandViewSvc.ScreenToControl(intersectRect, bvi.Band);
						// StartBand is assigned only while it is null. GetScreenBoundsFromControl
						// clears it when it falls back to the selection, but keeps the previous
						// start band when it derived the bounds from existing start and end bands.
						if(CrossBandControl.StartBand == null) {
							CrossBandControl.StartBand = bvi.Band;
							CrossBandControl.StartPointF = ShouldSnapBounds ? SnapPointToGrid(intersectRect.Location) : intersectRect.Location;
						}
						CrossBandControl.EndBand = bvi.Band;
						// The end point is the bottom-left corner of the intersection in the last
						// band, so the control ends at the lower edge of the dragged rectangle
						// within that band.
						var endPoint = new PointF(intersectRect.Left, intersectRect.Bottom);
						CrossBandControl.EndPointF = ShouldSnapBounds ? SnapPointToGrid(endPoint) : endPoint;
					}
				}
				EnsureStartEndBand(dragBounds);
			} finally {
				CrossBandControl.ResumeLayout();
			}
		}
		void EnsureStartEndBand(RectangleF screenBounds) {
            // One unit at the report Dpi, in zoomed pixels. It puts the fallback start point one
            // unit above the start band's bottom edge and the fallback end point one unit below
            // the end band's top edge, so both points fall inside their bands.
            float eps = ZoomService.ToScaledPixels(1, RootReport.Dpi);
		    if(CrossBandControl.StartBand == null) {
                Band startBand = RootReport.Bands[BandKind.TopMargin] ?? RootReport.Bands[BandKind.ReportHeader];
		        if(startBand != null) {
                    RectangleF topBoundsF = BandViewSvc.GetControlScreenBounds(startBand);
                    CrossBandControl.StartBand = startBand;
                    CrossBandControl.StartPointF = GetTargetPoint(startBand, screenBounds.Left, topBoundsF.Bottom - eps);
		        }
		    }
            if(CrossBandControl.EndBand == null) {
                Band endBand = RootReport.Bands[BandKind.ReportFooter] ?? RootReport.Bands[BandKind.BottomMargin];
                if(endBand != null) {
                    RectangleF bottomBoundsF = BandViewSvc.GetControlScreenBounds(endBand);
                    CrossBandControl.EndBand = endBand;
                    CrossBandControl.EndPointF = GetTargetPoint(endBand, screenBounds.Left, bottomBoundsF.Top + eps);
                }
            }
        }
		PointF GetTargetPoint(Band band, float x, float y) {
			RectangleF boundsF = BandViewSvc.ScreenToControl(new RectangleF(x, y, 1f, 1f), band);
			// Negative band coordinates are clamped to zero; for example, (-3.5, 12) becomes (0,
			// 12).
			var point = new PointF((float)Math.Max(0d, (double)boundsF.X), (float)Math.Max(0d, (double)boundsF.Y));
			return ShouldSnapBounds ? SnapPointToGrid(point) : point;
		}
		RectangleF GetScreenBoundsFromControl() {
			ZoomService zoomService = ServiceProvider.GetService<ZoomService>();
			IBandViewInfoService bvSvc = ServiceProvider.GetService<IBandViewInfoService>();
			RectangleF rectF = new RectangleF();
			if(CrossBandControl.StartBand != null && CrossBandControl.EndBand != null) {
				PointF point1 = bvSvc.ControlToClient(CrossBandControl.StartPointF, CrossBandControl.StartBand);
				PointF point2 = bvSvc.ControlToClient(CrossBandControl.EndPointF, CrossBandControl.EndBand);
				// The right edge adds the control's width, scaled to zoomed pixels, to the end
				// point's X.
				RectangleF clientRectF = RectangleF.FromLTRB(
					point1.X,
					point1.Y,
					point2.X + zoomService.ToScaledPixels(CrossBandControl.WidthF, CrossBandControl.Dpi),
					point2.Y);
				return bvSvc.ClientToScreen(clientRectF);
			}
			// With no existing bands, the rectangle starts at the top-left of the band chosen by
			// the selection service and takes the control's scaled size.
			Band startBand = ServiceProvider.GetService<ISelectionService>().GetStartBand(RootReport);
			BandViewInfo startBvi = BandViewSvc.GetViewInfoByBand(startBand);
			rectF.Location = BandViewSvc.ClientToScreen(startBvi.BandBoundsF).Location;
			CrossBandControl.StartBand = null;
			CrossBandControl.EndBand = null;
			rectF.Size = GetScreenSizeFromControl();
			return rectF;
		}
		SizeF GetScreenSizeFromControl() {
			ZoomService zoomService = ServiceProvider.GetService<ZoomService>();
			SizeF controlSize = CrossBandControl.BoundsF.Size;
			return zoomService.ToScaledPixels(controlSize, CrossBandControl.Dpi);
		}
		protected PointF SnapPointToGrid(PointF pt) {
			return Divider.GetDivisibleValue(pt, RootReport.GridSizeF);
		}
		protected float SnapWidthToGrid(float width) {
			float gridWidth = Divider.GetDivisibleValue(width, RootReport.GridSizeF.Width);
			// A snapped width smaller than one grid cell, such as 0, is raised to the grid width,
			// so the control is never narrower than one cell.
			return Math.Max(gridWidth, RootReport.GridSizeF.Width);
		}
    }
}
