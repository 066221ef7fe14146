/*
 * Stand-in for the UI-control suite's table panel: a panel that lays its controls out in the cells
 * of its columns and rows, each control in the cell it was given.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout {
	public partial class TablePanel : Panel, IXtraLayoutPanel, ISupportInitialize {
		readonly Dictionary<Control, Point> cells = new Dictionary<Control, Point>();
		public List<TablePanelColumn> Columns { get; } = new List<TablePanelColumn>();
		public List<TablePanelRow> Rows { get; } = new List<TablePanelRow>();
		SizeF IXtraLayoutPanel.ScaleFactorSz { get { return new SizeF(1, 1); } }
		public int GetColumn(Control control) {
			Point cell;
			return cells.TryGetValue(control, out cell) ? cell.X : 0;
		}
		public int GetRow(Control control) {
			Point cell;
			return cells.TryGetValue(control, out cell) ? cell.Y : 0;
		}
		public void SetColumn(Control control, int column) {
			cells[control] = new Point(column, GetRow(control));
			PerformLayout();
		}
		public void SetRow(Control control, int row) {
			cells[control] = new Point(GetColumn(control), row);
			PerformLayout();
		}
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			foreach(Control control in Controls) {
				Point cell;
				if(!cells.TryGetValue(control, out cell) || cell.X >= Columns.Count || cell.Y >= Rows.Count)
					continue;
				float left = 0, top = 0;
				for(int i = 0; i < cell.X; i++)
					left += Columns[i].Width;
				for(int i = 0; i < cell.Y; i++)
					top += Rows[i].Height;
				control.Bounds = new Rectangle((int)left, (int)top, (int)Columns[cell.X].Width, (int)Rows[cell.Y].Height);
			}
		}
	}
}
