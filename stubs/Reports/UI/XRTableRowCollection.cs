/*
 * Stand-in for the reporting engine's rows of a table; the rows are also the table's controls.
 */
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI {
	public partial class XRTableRowCollection : Collection<XRTableRow> {
		readonly XRTable table;
		public XRTableRowCollection(XRTable table) {
			this.table = table;
		}
		public XRTableRow FirstRow { get { return Count > 0 ? this[0] : null; } }
		protected override void InsertItem(int index, XRTableRow item) {
			base.InsertItem(index, item);
			table.Controls.Add(item);
		}
		protected override void RemoveItem(int index) {
			table.Controls.Remove(this[index]);
			base.RemoveItem(index);
		}
	}
}
