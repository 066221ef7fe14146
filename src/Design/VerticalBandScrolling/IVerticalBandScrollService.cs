/*
 * Scroll service for vertical bands: updates bounds and values, gives each band's float offset,
 * tracks mouse moves.
 */
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.VerticalBandScrolling {
	interface IVerticalBandScrollService {
		void UpdateScrollBounds();
		void UpdateScrollValues();
		float GetScrollOffsetOf(VerticalBand band);
		void OnMouseMove();
		void Deactivate();
	}
}
