/*
 * Designer of a table cell: it finds the cells of the cell's column, those of every row that lie
 * under the cell's horizontal extent.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	[MouseTarget(typeof(MouseTargets.TableCellMouseTarget))]
	public partial class XRTableCellDesigner : XRTextControlDesigner {
		public IEnumerable<XRTableCell> GetColumnCells(XRTableCell cell) {
			List<XRTableCell> cells = new List<XRTableCell>();
			XRTable table = cell.Row?.Table;
			if(table == null)
				return cells;
			float left = RowSpanHelper.GetLeft(cell);
			float right = left + cell.WidthF;
			foreach(XRTableRow row in table.Rows)
				foreach(XRTableCell other in row.Cells) {
					float otherLeft = RowSpanHelper.GetLeft(other);
					if(otherLeft < right && otherLeft + other.WidthF > left)
						cells.Add(other);
				}
			return cells;
		}
	}
}
