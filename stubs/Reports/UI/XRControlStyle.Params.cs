/*
 * Stand-in for the reporting engine's control style: a named set of appearance settings.
 */
namespace DevExpress.XtraReports.UI {
	public partial class XRControlStyle {
	}
}
