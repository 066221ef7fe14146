/*
 * Stand-in for the reporting engine's zip code control.
 */
namespace DevExpress.XtraReports.UI {
	[System.ComponentModel.ToolboxItem(true)]
	public partial class XRZipCode : XRControl {
	}
}
