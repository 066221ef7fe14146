/*
 * Stand-in for the reporting engine's group header band.
 */
using System.ComponentModel;

namespace DevExpress.XtraReports.UI {
	public partial class GroupHeaderBand : Band {
		public override BandKind BandKind { get { return BandKind.GroupHeader; } }
	}
}
