/*
 * Drives the report designer's view with simulated mouse drags and modifier key states, then
 * checks the model values that result. The static helpers build fixtures in the label's band: a
 * two-column table, or a cross-band line that runs from that band into a new report footer.
 * RightGrip and the inline grip points are computed from the view's client bounds, so each drag
 * starts where the selection draws its handle. Every test opens its own OpenDesigner and disposes
 * it. Shift or Ctrl is pressed through SetKeyDown around a single drag and released in a finally
 * block, so a failing drag cannot leave the key down for later tests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.MouseTargets;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	/// <summary>
	/// Each test compares model widths and bounds in report units, while pointers move in view
	/// pixels.
	/// </summary>
	public class GripAndCopyDragTests {
		/// <summary>
		/// Places the table at (0, 50), 300 wide, with rows 25 high stacked inside it. Each row
		/// gets two cells of Weight 150, so every cell starts 150 wide, and the width assertions
		/// count from that.
		/// </summary>
		static XRTable AddTable(OpenDesigner designer, int rows) {
			XRTable table = new XRTable() { Name = "table", BoundsF = new RectangleF(0, 50, 300, 25 * rows) };
			Add(designer, designer.Label.Band, table);
			for(int i = 0; i < rows; i++) {
				XRTableRow row = new XRTableRow() { Name = "row" + i, BoundsF = new RectangleF(0, 25 * i, 300, 25) };
				Add(designer, table, row);
				for(int j = 0; j < 2; j++)
					Add(designer, row, new XRTableCell() { Name = "cell" + i + j, Weight = 150 });
			}
			return table;
		}
		/// <summary>
		/// Returns the middle of the control's right edge in view client coordinates, the spot a
		/// drag uses as the resize grip.
		/// </summary>
		static PointF RightGrip(IBandViewInfoService service, XRControl control) {
			RectangleF bounds = service.GetControlClientBounds(control);
			return new PointF(bounds.Right, bounds.Top + bounds.Height / 2);
		}
		/// <summary>
		/// The footer is 50 high. The line stands at x = 200 and runs from Y 10 in the label's band
		/// to Y 40 in the footer. It is added both to the report's CrossBandControls and to the
		/// host container, so the designer's services can select it as a component.
		/// </summary>
		static XRCrossBandLine AddCrossBandLine(OpenDesigner designer, out ReportFooterBand footer) {
			footer = new ReportFooterBand() { Name = "footer", HeightF = 50 };
			Add(designer, designer.Report, footer);
			XRCrossBandLine line = new XRCrossBandLine() { Name = "line", WidthF = 10, StartBand = designer.Label.Band, StartPointF = new PointF(200, 10), EndBand = footer, EndPointF = new PointF(200, 40) };
			designer.Report.CrossBandControls.Add(line);
			designer.Host.Container.Add(line, line.Name);
			return line;
		}
		[Fact]
		public void DraggingTheRightGripOfASelectedColumnWidensItsCellsAndNarrowsTheNextOnesAndWithShiftTheTable() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRTable table = AddTable(designer, 2);
				XRTableCell top = table.Rows[0].Cells[0], bottom = table.Rows[1].Cells[0];
				IBandViewInfoService service = ViewService(designer);
				// Selecting both cells of the first column makes the grip drag act on the whole
				// column.
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { top, bottom });
				PointF grip = RightGrip(service, bottom);
				// Each row is expected to come out as 200 and 100, so the first column gains 50
				// and the second loses 50, while the table stays 300 wide.
				MouseDrag(service.View, grip, new PointF(grip.X + 48, grip.Y));
				Assert.Equal(new[] { 200f, 100f, 200f, 100f }, table.Rows.Cast<XRTableRow>().SelectMany(row => row.Cells.Cast<XRTableCell>()).Select(cell => (float)Math.Round(cell.WidthF, 3)));
				Assert.Equal(300, table.WidthF, 3);
				grip = RightGrip(service, top);
				// With Shift held, the next drag grows the table instead of taking width from the
				// neighbouring column.
				SetKeyDown(Keys.ShiftKey, true);
				try {
					MouseDrag(service.View, grip, new PointF(grip.X + 48, grip.Y));
				} finally {
					SetKeyDown(Keys.ShiftKey, false);
				}
				// The second drag adds another 50 to the first column in both rows, 200 to 250.
				// The second column keeps its 100, so the table grows from 300 to 350 and its left
				// edge stays at 0.
				Assert.Equal(350, table.WidthF, 3);
				Assert.Equal(0, table.LeftF, 3);
				Assert.Equal(250, top.WidthF, 3);
				Assert.Equal(100, table.Rows[0].Cells[1].WidthF, 3);
				Assert.Equal(250, bottom.WidthF, 3);
			}
		}
		[Fact]
		public void DraggingASingleCellsLeftGripMovesTheEdgeItSharesWithThePreviousCell() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRTable table = AddTable(designer, 1);
				XRTableCell second = table.Rows[0].Cells[1];
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { second });
				RectangleF bounds = service.GetControlClientBounds(second);
				// The left grip is the middle of the selected cell's left edge, the edge it shares
				// with the first cell.
				PointF grip = new PointF(bounds.Left, bounds.Top + bounds.Height / 2);
				MouseDrag(service.View, grip, new PointF(grip.X - 48, grip.Y));
				// Dragging that edge 48 pixels left gives 150 to 100 and 150 to 200, while the
				// table's bounds do not change.
				Assert.Equal(100, table.Rows[0].Cells[0].WidthF, 3);
				Assert.Equal(200, second.WidthF, 3);
				Assert.Equal(new RectangleF(0, 50, 300, 25), table.BoundsF);
			}
		}
		[Fact]
		public void ASelectedCrossBandLinesGripsStandOnTheWholeLineWhicheverBandIsUnderThePointer() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportFooterBand footer;
				XRCrossBandLine line = AddCrossBandLine(designer, out footer);
				Band detail = designer.Label.Band;
				IBandViewInfoService service = ViewService(designer);
				// The selection item is built directly, so that drawing and hit testing can be
				// checked without a mouse.
				SelectionItemBase item = designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(line);
				Assert.IsType<CrossBandSelectionItem>(item);
				RectangleF lineBounds = service.GetControlClientBounds(line);
				// The line's client bounds begin inside the detail band and end inside the footer.
				// The expected offsets 9.6 and 38.4 correspond to StartPointF.Y 10 and EndPointF.Y
				// 40.
				Assert.Equal(service.GetViewInfoByBand(detail).BandBounds.Top + 9.6f, lineBounds.Top, 3);
				Assert.Equal(service.GetViewInfoByBand(footer).BandBounds.Top + 38.4f, lineBounds.Bottom, 3);
				Point bottomRight = Point.Round(new PointF(lineBounds.Right, lineBounds.Bottom));
				Point topLeft = Point.Round(lineBounds.Location);
				// The item is drawn on a bitmap the size of the view. The pixel at the line's
				// bottom-right corner must have the highlight colour, which shows a grip is drawn
				// there.
				using(Bitmap bitmap = new Bitmap(service.View.Width, service.View.Height))
				using(Graphics graphics = Graphics.FromImage(bitmap)) {
					item.Draw(graphics);
					Assert.Equal(SystemColors.Highlight.ToArgb(), bitmap.GetPixel(bottomRight.X, bottomRight.Y).ToArgb());
				}
				IMouseTarget target = (IMouseTarget)item;
				// Each hit test passes the view info of the band that does not hold the point. The
				// bottom grip lies in the footer but is found with the detail band's info, and the
				// top-left grip is found with the footer's info.
				Assert.True(target.ContainsPoint(bottomRight, service.GetViewInfoByBand(detail)));
				Assert.True(target.ContainsPoint(topLeft, service.GetViewInfoByBand(footer)));
				// A point 20 pixels below the top-left corner lies on the line but away from both
				// grips, so it is not a target.
				Assert.False(target.ContainsPoint(new Point(topLeft.X, topLeft.Y + 20), service.GetViewInfoByBand(detail)));
			}
		}
		[Fact]
		public void DraggingTheBottomGripOfASelectedCrossBandLineIntoItsStartBandEndsItThere() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportFooterBand footer;
				XRCrossBandLine line = AddCrossBandLine(designer, out footer);
				Band detail = designer.Label.Band;
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { line });
				RectangleF lineBounds = service.GetControlClientBounds(line);
				// The bottom grip is the middle of the line's bottom edge.
				PointF grip = new PointF(lineBounds.Left + lineBounds.Width / 2, lineBounds.Bottom);
				// The drop point is 72 pixels below the top of the detail band, which is inside
				// that band.
				MouseDrag(service.View, grip, new PointF(grip.X, service.GetViewInfoByBand(detail).BandBounds.Top + 72));
				// The start stays where it was, and the end moves into the start band at about 75.
				// That value is checked to whole units only. The width stays 10.
				Assert.Same(detail, line.StartBand);
				Assert.Equal(200, line.StartPointF.X, 3);
				Assert.Equal(10, line.StartPointF.Y, 3);
				Assert.Same(detail, line.EndBand);
				Assert.Equal(200, line.EndPointF.X, 3);
				Assert.Equal(75, line.EndPointF.Y, 0);
				Assert.Equal(10, line.WidthF, 3);
			}
		}
		[Fact]
		public void CtrlDraggingASelectedControlCopiesItToTheDropPointInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				// Records the description of each transaction as it opens, and for each close
				// whether it was the last open transaction.
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				List<bool> lastClosed = new List<bool>();
				designer.Host.TransactionClosed += (s, e) => lastClosed.Add(e.LastTransaction);
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				Point start = Point.Round(new PointF(bounds.X + 10, bounds.Y + 10));
				// The press on the label comes before CreateDragDataObject, which receives the
				// same point in screen coordinates.
				Send(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
				DragDataObject data = ((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start));
				// Holding Ctrl during the drop makes it a copy rather than a move.
				SetKeyDown(Keys.ControlKey, true);
				try {
					Drag(view, new DataObject(data), view.PointToScreen(new Point(start.X + 100, start.Y + 50)));
				} finally {
					SetKeyDown(Keys.ControlKey, false);
				}
				// The original label keeps its bounds. The one other label in the band is the
				// copy, placed at (100, 50) with the original's size and text.
				Assert.Equal(new RectangleF(0, 0, 100, 25), designer.Label.BoundsF);
				XRLabel copy = designer.Label.Band.Controls.OfType<XRLabel>().Single(label => label != designer.Label);
				Assert.Equal(new RectangleF(100, 50, 100, 25), copy.BoundsF);
				Assert.Equal("Hello", copy.Text);
				// Two transactions open, "Create component(s)" first. Only the second close
				// reports LastTransaction, so the first one encloses the paste and the whole copy
				// closes as one unit.
				Assert.Equal(new[] { "Create component(s)", "Paste" }, transactions);
				Assert.Equal(new[] { false, true }, lastClosed);
			}
		}
		static VerticalDetailBand AddVerticalBand(OpenDesigner designer) {
			// A vertical band 300 wide and 100 high, added straight to the report.
			VerticalDetailBand band = new VerticalDetailBand() { Name = "vdetail", HeightF = 100, WidthF = 300 };
			Add(designer, designer.Report, band);
			return band;
		}
		[Fact]
		public void DraggingAVerticalBandsRightEdgeChangesItsWidth() {
			using(OpenDesigner designer = new OpenDesigner()) {
				VerticalDetailBand band = AddVerticalBand(designer);
				IBandViewInfoService service = ViewService(designer);
				RectangleF bounds = service.GetViewInfoByBand(band).BandBounds;
				// One pixel inside the right edge, at half the band's height, is where a hover
				// must offer horizontal resizing.
				PointF edge = new PointF(bounds.Right - 1, bounds.Top + bounds.Height / 2);
				Mouse(service.View, "OnMouseMove", MouseButtons.None, edge);
				Assert.Equal(Cursors.SizeWE, service.View.Cursor);
				// A 49-pixel drag from one pixel inside ends 48 pixels past the edge. The band
				// goes from 300 to 350 units, and its view bounds grow by 48 pixels.
				MouseDrag(service.View, edge, new PointF(edge.X + 49, edge.Y));
				Assert.Equal(350, band.WidthF, 3);
				Assert.Equal(bounds.Width + 48, service.GetViewInfoByBand(band).BandBounds.Width, 3);
			}
		}
		[Fact]
		public void AVerticalBandWidthDragPreviewsOnTheRulerAndALostMouseCancelsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				VerticalDetailBand band = AddVerticalBand(designer);
				ReportFrame frame = (ReportFrame)ViewService(designer);
				Control view = frame.View;
				HRuler ruler = frame.HRuler;
				// The ruler's right margin is saved so it can be compared after the drag is
				// cancelled.
				int rightMargin = ruler.RightMargin;
				RectangleF bounds = frame.GetViewInfoByBand(band).BandBounds;
				PointF edge = new PointF(bounds.Right - 1, bounds.Top + bounds.Height / 2);
				Mouse(view, "OnMouseMove", MouseButtons.None, edge);
				// Move, press and a move with the left button held start a width drag without
				// finishing it.
				Mouse(view, "OnMouseDown", MouseButtons.Left, edge);
				Mouse(view, "OnMouseMove", MouseButtons.Left, new PointF(edge.X + 48, edge.Y));
				// The ruler mark is the right end of the first section's marking less the right
				// margin, in screen coordinates. It must sit at the pointer's screen X, which
				// shows the ruler previews the new width during the drag.
				int markX = ruler.PointToScreen(new Point(ruler.Sections[0].MarkingBounds.Right - ruler.RightMargin, 0)).X;
				Assert.Equal(view.PointToScreen(Point.Round(new PointF(edge.X + 48, edge.Y))).X, markX);
				// Dropping capture and sending OnMouseCaptureChanged stands for losing the mouse
				// mid-drag. The ruler's margin must return to its saved value.
				view.Capture = false;
				Send(view, "OnMouseCaptureChanged", EventArgs.Empty);
				Assert.Equal(rightMargin, ruler.RightMargin);
				// A mouse-up after the cancellation must not apply the width, so the band stays
				// 300 wide.
				Mouse(view, "OnMouseUp", MouseButtons.Left, new PointF(edge.X + 48, edge.Y));
				Assert.Equal(300, band.WidthF, 3);
			}
		}
	}
}
