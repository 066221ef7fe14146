/*
 * Stand-in for the reporting engine's collection of a pivot grid's fields: a field added to it
 * knows the grid.
 */
namespace DevExpress.XtraReports.UI.PivotGrid {
	public partial class XRPivotGridFieldCollection {
		readonly XRPivotGrid pivotGrid;
		public XRPivotGridFieldCollection(XRPivotGrid pivotGrid) {
			this.pivotGrid = pivotGrid;
		}
		protected override void InsertItem(int index, XRPivotGridField item) {
			base.InsertItem(index, item);
			item.PivotGrid = pivotGrid;
		}
		protected override void RemoveItem(int index) {
			this[index].PivotGrid = null;
			base.RemoveItem(index);
		}
	}
}
