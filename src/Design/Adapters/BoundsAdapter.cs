/*
 * Applies bounds dragged in the design view to a control: the screen rectangle becomes the
 * control's bounds in its parent's report units.
 */
using System;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Adapters {
	public class BoundsAdapter : ControlAdapterBase, IBoundsAdapter {
		public BoundsAdapter(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		protected ZoomService ZoomService { get { return ZoomService.GetInstance(ServiceProvider); } }
		public virtual Band TopBand { get { return XRControl.Band; } }
		public virtual Band BottomBand { get { return XRControl.Band; } }
		public virtual void SetScreenBounds(RectangleF screenRect) {
			RectangleF bounds = BandViewSvc.ScreenToControl(screenRect, XRControl.Parent);
			((XRControlDesigner)Designer).SetBounds(bounds);
		}
	}
}
