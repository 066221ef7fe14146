/*
 * What a band painter paints from: the band's layout in the design view.
 */
namespace DevExpress.XtraReports.Design.View {
	public interface IBandViewInfo {
	}
}
