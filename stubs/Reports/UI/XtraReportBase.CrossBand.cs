/*
 * Stand-in for the reporting engine's report, the cross-band controls it holds.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class XtraReportBase {
		OwnedCollection<XRCrossBandControl> crossBandControls;
		[Browsable(false)]
		public OwnedCollection<XRCrossBandControl> CrossBandControls { get { return crossBandControls ?? (crossBandControls = new OwnedCollection<XRCrossBandControl>(this)); } }
	}
}
