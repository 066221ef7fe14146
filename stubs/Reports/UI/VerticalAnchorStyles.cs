/*
 * Stand-in for the reporting engine's vertical anchoring of a control in its container.
 */
namespace DevExpress.XtraReports.UI {
	public enum VerticalAnchorStyles { None, Top, Bottom, Both }
}
