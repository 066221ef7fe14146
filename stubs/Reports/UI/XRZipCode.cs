/*
 * Stand-in for the reporting engine's zip code control.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRZipCode : XRControl {
	}
}
