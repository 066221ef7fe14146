/*
 * Stand-in for the pivot grid's data: what a pivot grid shows its fields from.
 */
namespace DevExpress.XtraPivotGrid.Data {
	public partial class PivotGridData {
	}
}
