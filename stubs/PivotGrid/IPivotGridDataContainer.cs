/*
 * Stand-in for the pivot grid's holder of pivot data.
 */
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraPivotGrid {
	public interface IPivotGridDataContainer {
		PivotGridData Data { get; }
	}
}
