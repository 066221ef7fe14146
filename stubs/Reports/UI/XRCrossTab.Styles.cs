/*
 * Stand-in for the reporting engine's cross tab: the styles of its areas.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		readonly CrossTabStyles crossTabStyles = new CrossTabStyles();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CrossTabStyles CrossTabStyles { get { return crossTabStyles; } }
	}
}
