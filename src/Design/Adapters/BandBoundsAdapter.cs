/*
 * Resizing a band changes only its height. The screen rectangle is converted from scaled pixels to
 * document units at the control's dpi, and its position and width are dropped.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Adapters {
	class BandBoundsAdapter : BoundsAdapter {
		BandDesigner BandDesigner { get { return (BandDesigner)Designer; } }
		public BandBoundsAdapter(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) { }
		public override void SetScreenBounds(RectangleF screenRect) {
			RectangleF docRect = ZoomService.FromScaledPixels(screenRect, XRControl.Dpi);
			BandDesigner.SetBandHeight(docRect.Height);
		}
	}
}
