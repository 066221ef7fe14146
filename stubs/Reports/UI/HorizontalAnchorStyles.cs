/*
 * Stand-in for the reporting engine's horizontal anchoring of a control in its container.
 */
namespace DevExpress.XtraReports.UI {
	public enum HorizontalAnchorStyles { None, Left, Right, Both }
}
