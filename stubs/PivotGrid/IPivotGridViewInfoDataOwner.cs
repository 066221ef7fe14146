/*
 * Stand-in for the pivot grid's owner of the data its view shows.
 */
using DevExpress.XtraPivotGrid.Data;

namespace DevExpress.XtraPivotGrid {
	public interface IPivotGridViewInfoDataOwner {
		PivotGridViewInfoData DataViewInfo { get; }
	}
}
