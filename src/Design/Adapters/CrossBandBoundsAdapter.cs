/*
 * Applies bounds dragged in the design view to a cross-band control: the rectangle's top lands in
 * the band nearest to it, its bottom in the band nearest to that, and the control's start and end
 * points are set in those bands' report units.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Adapters {
	class CrossBandBoundsAdapter : BoundsAdapter {
		XRCrossBandControl CrossBandControl { get { return (XRCrossBandControl)XRControl; } }
		public CrossBandBoundsAdapter(XRCrossBandControl control, IServiceProvider servProvider) : base(control, servProvider) {
		}
		public override Band TopBand { get { return CrossBandControl.StartBand; } }
		public override Band BottomBand { get { return CrossBandControl.EndBand; } }
		public override void SetScreenBounds(RectangleF screenRect) {
			BandViewInfo startViewInfo = BandViewSvc.GetNearestViewInfoByScreenPoint(screenRect.Location);
			BandViewInfo endViewInfo = BandViewSvc.GetNearestViewInfoByScreenPoint(new PointF(screenRect.Left, screenRect.Bottom));
			if(startViewInfo == null || endViewInfo == null)
				return;
			PointF start = ToBandPoint(screenRect.Location, startViewInfo.Band);
			PointF end = ToBandPoint(new PointF(screenRect.Left, screenRect.Bottom), endViewInfo.Band);
			IComponentChangeService changeService = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
			XRControlDesignerBase.RaiseComponentChanging(changeService, CrossBandControl, null);
			CrossBandControl.StartBand = startViewInfo.Band;
			CrossBandControl.EndBand = endViewInfo.Band;
			CrossBandControl.StartPointF = start;
			CrossBandControl.EndPointF = end;
			CrossBandControl.WidthF = ZoomService.FromScaledPixels(screenRect.Width, CrossBandControl.Dpi);
			XRControlDesignerBase.RaiseComponentChanged(changeService, CrossBandControl);
		}
		PointF ToBandPoint(PointF screenPoint, Band band) {
			PointF pt = BandViewSvc.ScreenToControlView(screenPoint, band);
			return new PointF(Math.Max(0, ZoomService.FromScaledPixels(pt.X, band.Dpi)), Math.Max(0, Math.Min(band.HeightF, ZoomService.FromScaledPixels(pt.Y, band.Dpi))));
		}
	}
}
