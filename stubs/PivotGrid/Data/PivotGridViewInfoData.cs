/*
 * Stand-in for the pivot data a pivot grid's view shows: the source its fields come from.
 */
namespace DevExpress.XtraPivotGrid.Data {
	public partial class PivotGridViewInfoData : PivotGridData {
		public PivotGridViewInfoData(IPivotGridDataSource pivotDataSource) {
			PivotDataSource = pivotDataSource;
		}
		public IPivotGridDataSource PivotDataSource { get; }
	}
}
