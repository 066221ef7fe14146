/*
 * Stand-in for the pivot grid's source of data: its schema of fields.
 */
namespace DevExpress.XtraPivotGrid.Data {
	public interface IPivotGridDataSource {
		PivotGridDataSourceSchema Schema { get; }
	}
}
