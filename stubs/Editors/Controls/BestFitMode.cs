/*
 * Stand-in for the editors' ways of fitting a lookup's columns.
 */
namespace DevExpress.XtraEditors.Controls {
	public enum BestFitMode {
		None,
		BestFit,
		BestFitResizePopup
	}
}
