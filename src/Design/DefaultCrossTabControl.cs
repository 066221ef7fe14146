/*
 * The control the designer's cross-tab reports are built with.
 */
namespace DevExpress.XtraReports.Design {
	public enum DefaultCrossTabControl {
		XRCrossTab,
		XRPivotGrid
	}
}
