/*
 * Stand-in for the grid library's bands of a banded view.
 */
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Views.BandedGrid {
	public partial class GridBandCollection : List<GridBand> {
	}
}
