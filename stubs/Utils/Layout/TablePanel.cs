/*
 * Stand-in for the utilities' table panel: a panel that lays its controls out in a grid of
 * columns and rows, each absolute, relative or sized to its content; a row grows to fit a child
 * that sizes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils.Layout {
	public partial class TablePanel : Panel, ISupportInitialize, IXtraLayoutPanel {
		readonly List<TablePanelColumn> columns = new List<TablePanelColumn>();
		readonly List<TablePanelRow> rows = new List<TablePanelRow>();
		readonly Dictionary<Control, int[]> cells = new Dictionary<Control, int[]>();
		public List<TablePanelColumn> Columns { get { return columns; } }
		public List<TablePanelRow> Rows { get { return rows; } }
		public bool AutoTabOrder { get; set; }
		SizeF IXtraLayoutPanel.ScaleFactorSz { get { return new SizeF(1, 1); } }
		int[] Cell(Control control) {
			if(!cells.TryGetValue(control, out int[] cell))
				cells[control] = cell = new int[] { 0, 0, 1, 1 };
			return cell;
		}
		public void SetColumn(Control control, int column) { Cell(control)[0] = column; }
		public void SetRow(Control control, int row) { Cell(control)[1] = row; }
		public void SetColumnSpan(Control control, int span) { Cell(control)[2] = span; }
		public void SetRowSpan(Control control, int span) { Cell(control)[3] = span; }
		public int GetColumn(Control control) { return Cell(control)[0]; }
		public int GetRow(Control control) { return Cell(control)[1]; }
		/// <summary>
		/// Beginning and ending initialization do nothing in this stub, so layout can run while the
		/// columns, rows and cells are still being set up; the library's panel holds its layout
		/// back until EndInit.
		/// </summary>
		void ISupportInitialize.BeginInit() {
		}
		void ISupportInitialize.EndInit() {
		}
		static float[] Sizes(IList<TablePanelEntityStyle> styles, IList<float> values, float total) {
			float[] result = new float[styles.Count];
			float fixedSum = 0, relativeSum = 0;
			for(int i = 0; i < styles.Count; i++) {
				if(styles[i] == TablePanelEntityStyle.Relative)
					relativeSum += values[i];
				else
					fixedSum += result[i] = values[i];
			}
			for(int i = 0; i < styles.Count; i++)
				if(styles[i] == TablePanelEntityStyle.Relative)
					result[i] = relativeSum == 0 ? 0 : Math.Max(0, total - fixedSum) * values[i] / relativeSum;
			return result;
		}
		List<float> RowHeights() {
			var result = rows.Select(r => r.Height).ToList();
			foreach(Control control in Controls) {
				int[] cell = Cell(control);
				if(control.AutoSize && cell[3] == 1 && cell[1] < rows.Count && rows[cell[1]].Style != TablePanelEntityStyle.Relative)
					result[cell[1]] = Math.Max(result[cell[1]], control.GetPreferredSize(Size.Empty).Height + control.Margin.Vertical);
			}
			return result;
		}
		public override Size GetPreferredSize(Size proposedSize) {
			float height = Sizes(rows.Select(r => r.Style).ToList(), RowHeights(), 0).Sum();
			float width = columns.Where(c => c.Style != TablePanelEntityStyle.Relative).Sum(c => c.Width);
			return new Size((int)width + Padding.Horizontal, (int)height + Padding.Vertical);
		}
		protected override void OnLayout(LayoutEventArgs levent) {
			base.OnLayout(levent);
			if(columns.Count == 0 || rows.Count == 0)
				return;
			Rectangle area = DisplayRectangle;
			float[] widths = Sizes(columns.Select(c => c.Style).ToList(), columns.Select(c => c.Width).ToList(), area.Width);
			float[] heights = Sizes(rows.Select(r => r.Style).ToList(), RowHeights(), area.Height);
			foreach(Control control in Controls) {
				int[] cell = Cell(control);
				int col = Math.Min(cell[0], widths.Length - 1), row = Math.Min(cell[1], heights.Length - 1);
				float x = area.X + widths.Take(col).Sum(), y = area.Y + heights.Take(row).Sum();
				float w = widths.Skip(col).Take(cell[2]).Sum(), h = heights.Skip(row).Take(cell[3]).Sum();
				control.Bounds = new Rectangle((int)x + control.Margin.Left, (int)y + control.Margin.Top,
					Math.Max(0, (int)w - control.Margin.Horizontal), Math.Max(0, (int)h - control.Margin.Vertical));
			}
		}
	}
}
