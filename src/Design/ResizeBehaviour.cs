/*
 * How resizing a table column spreads the change: between the neighbouring cells, or into the
 * table's width; how resizing a cross-tab cell does: into its own last column and row, or taken
 * from the next ones.
 */
namespace DevExpress.XtraReports.Design {
	public enum ResizeBehaviour {
		Proportional,
		NonProportional,
		UpdateWidthHeight,
		UpdateOtherSize
	}
}
