/*
 * Stand-in for the grid library's column of a banded view: the band it sits under.
 */
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.BandedGrid {
	public partial class BandedGridColumn : GridColumn {
		public GridBand OwnerBand { get; set; }
	}
}
