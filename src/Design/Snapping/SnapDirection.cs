/*
 * Snap directions: None, or one of the four screen directions.
 */
namespace DevExpress.XtraReports.Design.Snapping {
	public enum SnapDirection { None, Left, Right, Up, Down }
}
