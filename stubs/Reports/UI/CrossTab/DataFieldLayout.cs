/*
 * Stand-in for the reporting engine's ways a cross tab lays out several data fields.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum DataFieldLayout {
		InRow,
		InColumn,
		Horizontal = InColumn,
		Vertical = InRow
	}
}
