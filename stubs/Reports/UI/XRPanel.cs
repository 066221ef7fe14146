/*
 * Stand-in for the reporting engine's panel control holding other controls.
 */
namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRPanel : XRControl {
	}
}
