/*
 * Stand-in for the reporting engine's cells of a table row; the cells are also the row's controls.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRTableCellCollection : Collection<XRTableCell> {
		readonly XRTableRow row;
		public XRTableCellCollection(XRTableRow row) {
			this.row = row;
		}
		protected override void InsertItem(int index, XRTableCell item) {
			base.InsertItem(index, item);
			row.Controls.Add(item);
		}
		protected override void RemoveItem(int index) {
			row.Controls.Remove(this[index]);
			base.RemoveItem(index);
		}
	}
}
