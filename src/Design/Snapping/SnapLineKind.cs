/*
 * Snap line kinds: the four sides of a control, plus Margin.
 */
namespace DevExpress.XtraReports.Design.Snapping {
	public enum SnapLineKind { LeftSide, TopSide, RightSide, BottomSide, Margin }
}
