/*
 * Stand-in for the filter control's model: the column a new condition tests unless the user picks
 * another.
 */
namespace DevExpress.XtraEditors.Filtering {
	public partial class FilterControlModel {
		public FilterColumn DefaultProperty { get; private set; }
		public void SetDefaultProperty(FilterColumn column) {
			DefaultProperty = column;
		}
	}
}
