/*
 * Stand-in for the reporting engine's description of a cross-tab data field chosen in the wizard:
 * its field and summary.
 */
using DevExpress.XtraReports.UI.CrossTab;

namespace DevExpress.XtraReports.Wizards.CrossTab {
	public partial class CrossTabDataFieldInfo : CrossTabFieldInfoBase {
		public SummaryType SummaryType { get; set; }
	}
}
