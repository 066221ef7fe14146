/*
 * Stand-in for the reporting engine's container of a Windows Forms control in a report.
 */
namespace DevExpress.XtraReports.UI {
	public partial class WinControlContainer : XRControl {
	}
}
