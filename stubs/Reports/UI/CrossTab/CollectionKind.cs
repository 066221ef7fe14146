/*
 * Stand-in for the reporting engine's kinds of cross-tab field collections.
 */
namespace DevExpress.XtraReports.UI.CrossTab {
	public enum CollectionKind {
		Data,
		Column,
		Row
	}
}
