/*
 * Handles the mouse for a table cell in the report designer by changing the cursor to an arrow
 * near certain cell edges. A mouse down with that arrow selects more than the cell: left or right
 * arrows select the cell's parent, and up or down arrows select the column cells the designer
 * returns. Any other cursor falls back to text-control behavior. When a drag rectangle lies fully
 * inside the table, each cell it touches is selected.
 */
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraReports.Design.MouseTargets {
	class TableCellMouseTarget : TextControlMouseTarget {
		/// <summary>
		/// Width of the edge zone that triggers an arrow cursor, scaled from 5 by ScaleUtils.
		/// </summary>
		internal static readonly int Delta = ScaleUtils.ScaleValue(5, false);
		XRTableCell Cell { get { return XRControl as XRTableCell; } }
		XRTableRow Row { get { return Cell.Row; } }
		XRTable Table { get { return Row == null ? null : Row.Table; } }
		public TableCellMouseTarget(XRControl xrControl, IServiceProvider servProvider) : base(xrControl, servProvider) {
		}
		public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
			if(XRControlDesignerBase.CursorEquals(XRCursors.LeftArrow, XRCursors.RightArrow))
				Designer.SelectComponents(new object[] { Cell.Parent }, SelectionTypes.Auto);
			else if(XRControlDesignerBase.CursorEquals(XRCursors.UpArrow, XRCursors.DownArrow))
				Designer.SelectComponents(((XRTableCellDesigner)Designer).GetColumnCells(Cell), SelectionTypes.Auto);
			else
				base.HandleMouseDown(sender, e);
		}
		public override void HandleMouseUp(object sender, BandMouseEventArgs e) {
			// While an arrow cursor shows, mouse down already made the selection, so the base
			// mouse-up handling is skipped.
			if(!XRControlDesignerBase.CursorEquals(XRCursors.LeftArrow, XRCursors.RightArrow, XRCursors.UpArrow, XRCursors.DownArrow))
				base.HandleMouseUp(sender, e);
		}
		protected override Cursor GetCursor(Point pt) {
			if(XRControl == null || XRControl.Parent == null) return base.GetCursor(pt);
			RectangleF bounds = BandViewSvc.GetControlClientBounds(XRControl);
			RectangleF pb = BandViewSvc.GetControlClientBounds(XRControl.Parent);
			// The float comparer checks that the cell sits flush with its parent's right edge. For
			// example, with right 200 and Delta 5, any X above 195 gives the left arrow.
			if(FloatsComparer.Default.FirstEqualsSecond(bounds.Right, pb.Right) && pt.X > bounds.Right - Delta)
				return XRCursors.LeftArrow;
			if(FloatsComparer.Default.FirstEqualsSecond(bounds.Left, pb.Left) && pt.X < bounds.Left + Delta)
				return XRCursors.RightArrow;
			// The top zone applies only when the row is its parent's first child, and the bottom
			// zone only when it is the last child.
			if(XRControlDesignerBase.IsFirstChild(Row) && pt.Y < bounds.Top + Delta) return XRCursors.DownArrow;
			if(XRControlDesignerBase.IsLastChild(Row) && pt.Y > bounds.Bottom - Delta) return XRCursors.UpArrow;
			return base.GetCursor(pt);
		}
		protected override IEnumerable<IComponent> GetSelectedComponents(RectangleF bounds) {
			RectangleF tableBounds = BandViewSvc.GetControlScreenBounds(Table);
			// The tableBounds variable is reused to hold each cell's screen bounds during the
			// loop.
			if(tableBounds.Contains(bounds)) {
				foreach(XRTableRow row in Table.Rows) {
					foreach(XRTableCell cell in row.Cells) {
						tableBounds = BandViewSvc.GetControlScreenBounds(cell);
						if(bounds.IntersectsWith(tableBounds)) yield return cell;
					}
				}
			} else {
				foreach(IComponent component in base.GetSelectedComponents(bounds))
					yield return component;
			}
		}
	}
}
