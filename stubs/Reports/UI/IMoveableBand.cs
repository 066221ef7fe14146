/*
 * Stand-in for the reporting engine's band that can be moved among the bands of its kind.
 */
namespace DevExpress.XtraReports.UI {
	public interface IMoveableBand {
		bool CanBeMoved(BandReorderDirection direction);
	}
}
