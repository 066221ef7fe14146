/*
 * Stand-in for the vertical grid library's base grid: each row is drawn as its caption beside the
 * value of the first selected object, below the grid's top part, from the row the scroll bar or the
 * wheel scrolled to; each painted row is reported.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class VGridControlBase {
		const int RowHeight = 18;
		readonly VScrollBar scrollBar = new VScrollBar() { Visible = false };
		public VGridControlBase() {
			scrollBar.ValueChanged += (s, e) => OnTopRowChanged();
			Controls.Add(scrollBar);
		}
		protected virtual object GetRowSource(int index) {
			return null;
		}
		protected virtual int GetRowIndent(int index) {
			return 0;
		}
		protected virtual void OnTopRowChanged() {
			Invalidate();
		}
		protected virtual int RowsTop { get { return 0; } }
		protected static int RowPixels { get { return RowHeight; } }
		int ShownRowCount { get { return Math.Max(1, (Height - RowsTop) / RowHeight); } }
		protected int TopRowIndex { get { return scrollBar.Value; } }
		protected int RowsWidth { get { return rows.Count > ShownRowCount ? Width - scrollBar.Width : Width; } }
		protected void UpdateScrollBar() {
			scrollBar.Bounds = new Rectangle(Width - scrollBar.Width, RowsTop, scrollBar.Width, Math.Max(0, Height - RowsTop));
			scrollBar.LargeChange = ShownRowCount;
			scrollBar.Maximum = Math.Max(0, rows.Count - 1);
			scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Value, rows.Count - ShownRowCount));
			scrollBar.Visible = rows.Count > ShownRowCount;
		}
		protected override void OnMouseWheel(MouseEventArgs e) {
			base.OnMouseWheel(e);
			scrollBar.Value = Math.Max(0, Math.Min(scrollBar.Value - e.Delta / 120 * SystemInformation.MouseWheelScrollLines, rows.Count - ShownRowCount));
		}
		protected virtual void OnRowPainted(PaintEventArgs e, int index, Rectangle captionBounds, Rectangle valueBounds) {
		}
		/// <summary>
		/// Values are drawn as plain text with no cell editors, unlike the library's grid, which
		/// paints each value through its row's editor.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			int width = RowsWidth;
			int captionWidth = width / 2;
			for(int i = TopRowIndex; i < rows.Count; i++) {
				Rectangle row = new Rectangle(0, RowsTop + (i - TopRowIndex) * RowHeight, width, RowHeight);
				string value;
				try {
					object source = GetRowSource(i);
					value = source != null ? rows[i].Converter.ConvertToString(rows[i].GetValue(source)) : string.Empty;
				} catch {
					value = string.Empty;
				}
				int indent = GetRowIndent(i);
				TextRenderer.DrawText(e.Graphics, rows[i].DisplayName, Font, new Rectangle(row.X + 2 + indent, row.Y, captionWidth - 2 - indent, row.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				TextRenderer.DrawText(e.Graphics, value, Font, new Rectangle(captionWidth + 2, row.Y, width - captionWidth - 2, row.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				e.Graphics.DrawLine(SystemPens.ControlLight, 0, row.Bottom - 1, width, row.Bottom - 1);
				OnRowPainted(e, i, new Rectangle(row.X, row.Y, captionWidth, row.Height), new Rectangle(captionWidth, row.Y, width - captionWidth, row.Height));
			}
			e.Graphics.DrawLine(SystemPens.ControlLight, captionWidth, RowsTop, captionWidth, RowsTop + (rows.Count - TopRowIndex) * RowHeight);
		}
	}
}
