/*
 * Stand-in for the grid library's band: a named caption over a group of columns.
 */
namespace DevExpress.XtraGrid.Views.BandedGrid {
	public partial class GridBand {
		public string Caption { get; set; }
		public string Name { get; set; }
	}
}
