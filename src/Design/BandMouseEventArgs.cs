/*
 * Event data for the band designer: a service type to resolve, a mouse action tied to a band's
 * view info, and an array of bounds rectangles.
 */
namespace DevExpress.XtraReports.Design {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraReports.Design.View;
	using DevExpress.XtraReports.UI;

	public class ServiceResolveEventArgs : EventArgs {
		public Type ServiceType { get; private set; }
		public ServiceResolveEventArgs(Type serviceType) {
			this.ServiceType = serviceType;
		}
	}

	public class BandMouseEventArgs : MouseEventArgs {
		BandViewInfo viewInfo;
		public Band Band { get { return viewInfo.Band; } }
		public BandViewInfo ViewInfo { get { return viewInfo; } }
		/// <summary>
		/// This form copies the mouse data but leaves viewInfo unset, so Band can only be read on
		/// instances made with the other constructor.
		/// </summary>
		public BandMouseEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
		public BandMouseEventArgs(MouseButtons mouseButton, Point pt, BandViewInfo viewInfo)
			: base(mouseButton, 0, pt.X, pt.Y, 0) {
			this.viewInfo = viewInfo;
		}
	}

	public class BoundsEventArgs : EventArgs {
		RectangleF[] bounds;
		public RectangleF[] Bounds { get { return bounds; } }
		public BoundsEventArgs(RectangleF[] bounds) {
			this.bounds = bounds;
		}
	}
}
