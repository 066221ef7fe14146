/*
 * Stand-in for the chart designer's contract of a component filtered by its data fields.
 */
namespace DevExpress.XtraChartsDesignTime.DataProcessing.Filtering {
	public interface IFilteredComponent {
		IBoundPropertyCollection CreateFilterColumnCollection();
	}
}
