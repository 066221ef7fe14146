/*
 * Stand-in for the reporting engine's cross-band control: a line or box drawn from a point in a
 * start band to a point in an end band.
 */
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraReports.UI {
	public abstract partial class XRCrossBandControl : XRControl {
		[Browsable(false)]
		public Band StartBand { get; set; }
		[Browsable(false)]
		public Band EndBand { get; set; }
		public PointF StartPointF { get; set; }
		public PointF EndPointF { get; set; }
	}
}
