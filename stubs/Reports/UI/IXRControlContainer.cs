/*
 * Stand-in for the reporting engine's contract of an object that holds a report control.
 */
namespace DevExpress.XtraReports.UI {
	public partial interface IXRControlContainer {
		XRControl Control { get; }
	}
}
