/*
 * Finds the tables, rows and cells behind the selected controls, tells whether labels can become
 * one table and builds that table (a row with a cell per label, left to right, each as wide as
 * its label), and finds the even height for a set of rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Native {
	public static class TableHelper {
		public static XRTable GetTable(object item) {
			if(item is XRTableCell)
				return ((XRTableCell)item).Row?.Table;
			if(item is XRTableRow)
				return ((XRTableRow)item).Table;
			return item as XRTable;
		}
		public static IEnumerable<XRTableCell> CollectTableCells(IEnumerable<XRControl> controls) {
			List<XRTableCell> cells = new List<XRTableCell>();
			foreach(XRControl control in controls) {
				IEnumerable<XRTableCell> controlCells = control is XRTableCell ? new[] { (XRTableCell)control }
					: control is XRTableRow ? ((XRTableRow)control).Cells
					: control is XRTable ? ((XRTable)control).Rows.SelectMany(row => row.Cells)
					: Enumerable.Empty<XRTableCell>();
				foreach(XRTableCell cell in controlCells)
					if(!cells.Contains(cell))
						cells.Add(cell);
			}
			return cells;
		}
		public static bool IsElementsOfOneTable(IEnumerable<XRControl> controls) {
			XRTable[] tables = controls.Select(control => GetTable(control)).Distinct().ToArray();
			return tables.Length == 1 && tables[0] != null;
		}
		public static float GetBestEvenlyHeightForRows(IEnumerable<XRTableRow> rows) {
			return rows.Average(row => row.HeightF);
		}
		public static bool CanConvertLabelsToTable(XRLabel[] labels, Func<IComponent, bool> canChange, Func<IComponent, bool> canDelete) {
			if(labels.Length < 2 || labels.Any(label => label is XRTableCell))
				return false;
			XRControl parent = labels[0].Parent;
			return parent != null && canChange(parent) && labels.All(label => label.Parent == parent && canDelete(label));
		}
		public static XRTable GetTableFromLabels(List<XRLabel> labels) {
			List<XRLabel> ordered = labels.OrderBy(label => label.LeftF).ToList();
			RectangleF bounds = ordered.Select(label => label.BoundsF).Aggregate(RectangleF.Union);
			XRTable table = new XRTable() { BoundsF = bounds };
			XRTableRow row = new XRTableRow();
			table.Rows.Add(row);
			foreach(XRLabel label in ordered)
				row.Cells.Add(new XRTableCell() { Text = label.Text, Weight = label.WidthF });
			table.BeginInit();
			return table;
		}
	}
}
