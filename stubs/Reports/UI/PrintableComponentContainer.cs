/*
 * Stand-in for the reporting engine's control that prints an outside printable component.
 */
namespace DevExpress.XtraReports.UI {
	public partial class PrintableComponentContainer : XRControl {
	}
}
