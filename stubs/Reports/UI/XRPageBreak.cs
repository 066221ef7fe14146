/*
 * Stand-in for the reporting engine's page break control.
 */
namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRPageBreak : XRControl {
	}
}
