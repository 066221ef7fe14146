/*
 * Source of the controls a band view paints.
 */
namespace DevExpress.XtraReports.Design.View {
	public interface IBandControlsProvider {
	}
}
