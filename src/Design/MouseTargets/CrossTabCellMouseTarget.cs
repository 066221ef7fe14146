/*
 * Mouse handling for a cell of a cross-tab grid. A pointer inside the edge zone of a cell that
 * lies on the grid's outer edge shows an arrow cursor. Mouse-down then selects the whole row (left
 * and right arrows) or the whole column (down and up arrows) under the pointer; otherwise it falls
 * back to base handling. The same GetCursor decision drives both the cursor and the selection. The
 * click point is converted into cross-tab coordinates and mapped to a row or column definition by
 * summing the definition sizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.Services;
using System.Drawing;
using DevExpress.XtraReports.UI.CrossTab;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.Native;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design.MouseTargets {
	class CrossTabCellMouseTarget : TextControlMouseTarget {
		public CrossTabCellMouseTarget(XRCrossTabCell crossTabCell, IServiceProvider servProvider)
			: base(crossTabCell, servProvider) {
		}

		XRCrossTabCell CrossTabCell { get { return (XRCrossTabCell)XRControl; } }
		XRCrossTab CrossTab { get { return CrossTabCell?.CrossTab; } }

		/// <summary>
		/// Double-click opens the in-place editor only for cells that support text; otherwise it
		/// does nothing.
		/// </summary>
		public override void HandleDoubleClick(object sender, BandMouseEventArgs e) {
			if(CrossTabCell.IsTextSupported())
				this.Designer.ShowInplaceEditor(true);
		}

		protected override Cursor GetCursor(Point pt) {
			if(CrossTabCell == null || CrossTab == null)
				return base.GetCursor(pt);
			RectangleF controlBounds = BandViewSvc.GetControlClientBounds(CrossTabCell);
			RectangleF crossTabBounds = BandViewSvc.GetControlClientBounds(CrossTab);

			// Tests run in a fixed order, so a pointer inside two zones gets the first match:
			// right edge, then left, then top, then bottom. Each zone lies inside the cell and is
			// TableCellMouseTarget.Delta wide.
			if(FloatsComparer.Default.FirstEqualsSecond(controlBounds.Right, crossTabBounds.Right) && 
				pt.X >(controlBounds.Right - TableCellMouseTarget.Delta))
				return XRCursors.LeftArrow;
			if(FloatsComparer.Default.FirstEqualsSecond(controlBounds.Left, crossTabBounds.Left) && 
				pt.X < (controlBounds.Left + TableCellMouseTarget.Delta))
				return XRCursors.RightArrow;
			if(CrossTabCell.RowIndex == 0 && pt.Y < (controlBounds.Top + TableCellMouseTarget.Delta))
				return XRCursors.DownArrow;
			// Bottom-row test: a cell at RowIndex 3 with RowSpan 2 in a grid of 5 row definitions
			// ends at the last row.
			if(CrossTabCell.RowIndex + CrossTabCell.RowSpan == CrossTab.RowDefinitions.Count && pt.Y > (controlBounds.Bottom - TableCellMouseTarget.Delta))
				return XRCursors.UpArrow;
			return Cursors.Default;
		}

		public override void HandleMouseDown(object sender, BandMouseEventArgs e) {
			var cellsToSelect = GetCellsToSelect(e.Location);
			if(cellsToSelect != null) {
				this.Designer.SelectComponents(cellsToSelect, SelectionTypes.Auto);
			} else {
				base.HandleMouseDown(sender, e);
			}
		}
		/// <summary>
		/// Returns null when the cursor is not one of the four arrows, which sends HandleMouseDown
		/// to base handling.
		/// </summary>
		List<XRCrossTabCell> GetCellsToSelect(Point clientPoint) {
			var cells = CrossTab.Cells;
			Cursor cursor = GetCursor(clientPoint);
			List<XRCrossTabCell> selection = null;
			if(cursor == XRCursors.LeftArrow || cursor == XRCursors.RightArrow) {
				// For a cell spanning several rows, this picks the single row under the pointer
				// rather than the cell's first row.
				int rowIndex = GetRowDefinitionIndex(ClientToControl(clientPoint, CrossTab));
				selection = cells.Where(x => x.RowIndex == rowIndex).ToList();
			}
			else if(cursor == XRCursors.DownArrow || cursor == XRCursors.UpArrow) {
				int columnIndex = GetColumnDefinitionIndex(ClientToControl(clientPoint, CrossTab));
				selection =  cells.Where(x => x.ColumnIndex == columnIndex).ToList();
			}
			return selection;
		}

		/// <summary>
		/// Goes through screen coordinates using a zero-size rectangle; only the resulting location
		/// is used.
		/// </summary>
		PointF ClientToControl(Point clientPoint, XRControl control) {
			var clientRec = new RectangleF(clientPoint, new SizeF());
			var screenRec = BandViewSvc.ClientToScreen(clientRec);
			var controlRec = BandViewSvc.ScreenToControl(screenRec, control);
			return controlRec.Location;
		}

		int GetColumnDefinitionIndex(PointF point) {
			return GetBaseDefinitionIndex(point.X, CrossTab.ColumnDefinitions, CrossTabCell.ColumnIndex, CrossTabCell.ColumnSpan, (x) => x.Width);
		}

		int GetRowDefinitionIndex(PointF point) {
			return GetBaseDefinitionIndex(point.Y, CrossTab.RowDefinitions, CrossTabCell.RowIndex, CrossTabCell.RowSpan, (x) => x.Height);
		}

		/// <summary>
		/// Accumulates sizes from index 0 and returns the first index from startIndex to
		/// startIndex+length-1 whose span contains value, or -1 if none does. Example: heights 20,
		/// 30, 25 with startIndex 1, length 2 and value 40. At i=0 the span 0–20 is skipped; at i=1
		/// the span 20–50 contains 40, so the result is 1. The list needs at least
		/// startIndex+length items.
		/// </summary>
		static int GetBaseDefinitionIndex<T>(float value, IList<T> list, int startIndex, int length, Func<T, float> getWeight) {
			float prevWeight = 0;
			for(int i = 0; i < startIndex + length; i++) {
				float weight = prevWeight + getWeight(list[i]);
				if(i >= startIndex && FloatsComparer.Default.FirstGreaterSecondLessThird(value, prevWeight, weight))
					return i;
				prevWeight = weight;
			}
			return -1;
		}
	}
}
