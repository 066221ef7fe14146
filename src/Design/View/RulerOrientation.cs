/*
 * Ruler orientations: Horizontal or Vertical.
 */
namespace DevExpress.XtraReports.Design.View {
	public enum RulerOrientation { Horizontal, Vertical };
}
