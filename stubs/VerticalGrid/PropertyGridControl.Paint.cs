/*
 * Stand-in for the vertical grid library's property grid: its rows show the values of the first
 * selected object, a sub-property row those of its parent row's value.
 */
namespace DevExpress.XtraVerticalGrid {
	public partial class PropertyGridControl {
		protected override object GetRowSource(int index) {
			return index < rowObjects.Count ? GetRowOwner(rowObjects[index], SelectedObject) : SelectedObject;
		}
	}
}
