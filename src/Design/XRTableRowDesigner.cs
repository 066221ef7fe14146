/*
 * Designer of a table row: gives the row new bounds in report units by re-weighting the table's
 * rows so that this row takes the new height and every other row keeps its own.
 */
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public class XRTableRowDesigner : XRControlDesigner {
		public void SetSpecifiedRowBounds(RectangleF bounds) {
			XRTableRow row = (XRTableRow)XRControl;
			XRTable table = row.Table;
			if(table == null)
				return;
			double[] heights = new double[table.Rows.Count];
			for(int i = 0; i < heights.Length; i++)
				heights[i] = table.Rows[i] == row ? System.Math.Max(0, bounds.Height) : table.Rows[i].HeightF;
			for(int i = 0; i < heights.Length; i++) {
				XRTableRow current = table.Rows[i];
				RaiseComponentChanging(ChangeService, current, nameof(XRTableRow.Weight));
				double oldWeight = current.Weight;
				current.Weight = heights[i];
				RaiseComponentChanged(ChangeService, current, TypeDescriptor.GetProperties(current)[nameof(XRTableRow.Weight)], oldWeight, current.Weight);
			}
		}
	}
}
