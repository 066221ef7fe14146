/*
 * Stand-in for the reporting engine's cross tab: its layout options.
 */
using System.ComponentModel;
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.UI {
	public partial class XRCrossTab {
		readonly CrossTabLayoutOptions layoutOptions = new CrossTabLayoutOptions();
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CrossTabLayoutOptions LayoutOptions { get { return layoutOptions; } }
	}
}
