/*
 * Stand-in for the vertical grid library's property grid: its rows show the values of the first
 * selected object.
 */
namespace DevExpress.XtraVerticalGrid {
	public partial class PropertyGridControl {
		protected override object GetRowSource() {
			return SelectedObject;
		}
	}
}
