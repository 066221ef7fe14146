/*
 * Stand-in for the vertical grid library's base grid: each row is drawn as its caption beside the
 * value of the first selected object, below the grid's top part; each painted row is reported.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid {
	public partial class VGridControlBase {
		const int RowHeight = 18;
		protected virtual object GetRowSource() {
			return null;
		}
		protected virtual int RowsTop { get { return 0; } }
		protected static int RowPixels { get { return RowHeight; } }
		protected virtual void OnRowPainted(PaintEventArgs e, int index, Rectangle captionBounds, Rectangle valueBounds) {
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			object source = GetRowSource();
			int captionWidth = Width / 2;
			for(int i = 0; i < rows.Count; i++) {
				Rectangle row = new Rectangle(0, RowsTop + i * RowHeight, Width, RowHeight);
				string value;
				try {
					value = source != null ? rows[i].Converter.ConvertToString(rows[i].GetValue(source)) : string.Empty;
				} catch {
					value = string.Empty;
				}
				TextRenderer.DrawText(e.Graphics, rows[i].DisplayName, Font, new Rectangle(row.X + 2, row.Y, captionWidth - 2, row.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				TextRenderer.DrawText(e.Graphics, value, Font, new Rectangle(captionWidth + 2, row.Y, Width - captionWidth - 2, row.Height), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				e.Graphics.DrawLine(SystemPens.ControlLight, 0, row.Bottom - 1, Width, row.Bottom - 1);
				OnRowPainted(e, i, new Rectangle(row.X, row.Y, captionWidth, row.Height), new Rectangle(captionWidth, row.Y, Width - captionWidth, row.Height));
			}
			e.Graphics.DrawLine(SystemPens.ControlLight, captionWidth, RowsTop, captionWidth, RowsTop + rows.Count * RowHeight);
		}
	}
}
