/*
 * Finds the cells a cell spanning several rows covers: those of the rows below it that lie under
 * the cell's own horizontal extent.
 */
using System.Collections.Generic;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static class RowSpanHelper {
		public static IEnumerable<XRTableCell> GetMergedCells(XRTableCell cell) {
			List<XRTableCell> cells = new List<XRTableCell>();
			XRTable table = cell.Row?.Table;
			if(table == null)
				return cells;
			int rowIndex = table.Rows.IndexOf(cell.Row);
			float left = GetLeft(cell);
			float right = left + cell.WidthF;
			for(int i = rowIndex + 1; i < table.Rows.Count && i < rowIndex + cell.RowSpan; i++)
				foreach(XRTableCell other in table.Rows[i].Cells) {
					float otherLeft = GetLeft(other);
					if(otherLeft < right && otherLeft + other.WidthF > left)
						cells.Add(other);
				}
			return cells;
		}
		internal static float GetLeft(XRTableCell cell) {
			float left = 0;
			foreach(XRTableCell other in cell.Row.Cells) {
				if(other == cell)
					break;
				left += other.WidthF;
			}
			return left;
		}
	}
}
