/*
 * How resizing a table column spreads the change: between the neighbouring cells, or into the
 * table's width.
 */
namespace DevExpress.XtraReports.Design {
	public enum ResizeBehaviour {
		Proportional,
		NonProportional
	}
}
