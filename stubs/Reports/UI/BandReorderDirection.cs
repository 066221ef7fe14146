/*
 * Stand-in for the reporting engine's direction of a band move.
 */
namespace DevExpress.XtraReports.UI {
	public enum BandReorderDirection { Up, Down }
}
