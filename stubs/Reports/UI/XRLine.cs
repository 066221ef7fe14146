/*
 * Stand-in for the reporting engine's line control.
 */
namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRLine : XRControl {
	}
}
