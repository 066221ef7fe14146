/*
 * Painter of a band's area in the design view.
 */
namespace DevExpress.XtraReports.Design.View {
	public interface IBandViewPainter {
	}
}
