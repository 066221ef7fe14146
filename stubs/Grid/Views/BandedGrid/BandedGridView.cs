/*
 * Stand-in for the grid library's banded view: a grid view whose columns sit under bands.
 */
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Views.BandedGrid {
	public partial class BandedGridView : GridView {
		public GridBandCollection Bands { get; } = new GridBandCollection();
	}
}
