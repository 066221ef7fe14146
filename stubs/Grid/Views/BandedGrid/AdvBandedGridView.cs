/*
 * Stand-in for the grid library's advanced banded view.
 */
namespace DevExpress.XtraGrid.Views.BandedGrid {
	public partial class AdvBandedGridView : BandedGridView {
	}
}
