/*
 * Drives the designer's band view with simulated mouse, keyboard and drag-and-drop input, then
 * checks the report model and the painted view. Each test opens a designer in a using block. It
 * reaches the view through IBandViewInfoService and turns model bounds into client or screen
 * points. It feeds those points to the view's handlers or its scroll bar. The tests cover copying
 * a label with a Ctrl-drag, toolbox drops and their preview sizes, and a report with vertical
 * bands whose horizontal scroll bar pages, drags and clips the bands and their selection marks.
 */
using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class DragAndScrollTests {
		[Fact]
		public void PressingALabelWithCtrlHeldAndDraggingItCopiesItToTheDropPoint() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				FramePanel view = (FramePanel)service.View;
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				// The start is 10 pixels inside the label's top-left corner. It is rounded because
				// the mouse and drag events take whole-pixel points.
				Point start = Point.Round(new PointF(bounds.X + 10, bounds.Y + 10));
				// A plain click first, so the label is already selected when the press with Ctrl
				// held starts the drag.
				Mouse(view, "OnMouseDown", MouseButtons.Left, start);
				Mouse(view, "OnMouseUp", MouseButtons.Left, start);
				// Ctrl is held only around the drag. The finally block releases it even if the
				// drag throws, so the key state does not carry into other tests.
				SetKeyDown(Keys.ControlKey, true);
				try {
					Mouse(view, "OnMouseDown", MouseButtons.Left, start);
					// The drag data is what the view itself builds for the label. The drop point
					// is the start moved 100 pixels right, in screen coordinates.
					Drag(view, new DataObject(view.CreateDragDataObject(designer.Label, view.PointToScreen(start))), view.PointToScreen(new Point(start.X + 100, start.Y)));
				} finally {
					SetKeyDown(Keys.ControlKey, false);
				}
				// The original must keep its bounds, so the Ctrl-drag copied rather than moved.
				// The copy lands 100 units right, the same as the 100-pixel move.
				Assert.Equal(new RectangleF(0, 0, 100, 25), designer.Label.BoundsF);
				// Single throws unless there is exactly one other label, so this also proves the
				// drag made exactly one copy.
				XRLabel copy = designer.Label.Band.Controls.OfType<XRLabel>().Single(label => label != designer.Label);
				Assert.Equal(new RectangleF(100, 0, 100, 25), copy.BoundsF);
			}
		}
		[Fact]
		public void AToolboxControlIsCreatedWithThePreviewsSizeAndACrossTabWithItsCellsSizeCentredOnTheDropPoint() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The band is raised to 300 so that both the panel (Y 100 to 200) and the
				// cross-tab drop point fit inside the detail band.
				designer.Label.Band.HeightF = 300;
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(0, 100, 500, 100) };
				Add(designer, designer.Label.Band, panel);
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				// The drag rectangles painted while dragging are recorded here. DragRects[0] is
				// later read as the preview a drop must match.
				CapturePaintService paint = designer.Panel.GetService<CapturePaintService>();
				IToolboxService toolbox = designer.Panel.GetService<IToolboxService>();
				Point drop = ScreenPointIn(service, designer.Label.Band, 300, 252);
				Drag(view, (IDataObject)toolbox.SerializeToolboxItem(new ToolboxItem(typeof(XRCrossTab))), drop);
				XRCrossTab crossTab = designer.Label.Band.Controls.OfType<XRCrossTab>().Single();
				// A dropped cross tab takes the size of the union of its cells' bounds, not a
				// default control size.
				Assert.Equal(crossTab.Cells.Cast<XRControl>().Select(x => x.BoundsF).Aggregate(RectangleF.Union).Size, crossTab.SizeF);
				RectangleF crossTabBounds = service.ClientToScreen(service.GetControlClientBounds(crossTab));
				// The cross tab is centred on the drop point: its screen centre, rounded, equals
				// the drop point rather than its top-left corner.
				Assert.Equal(drop, Point.Round(new PointF(crossTabBounds.X + crossTabBounds.Width / 2, crossTabBounds.Y + crossTabBounds.Height / 2)));
				XRCrossTabCell dataCell = crossTab.Cells.Cast<XRCrossTabCell>().Single(x => x.Kind == CellKind.DataField);
				RectangleF cellBounds = service.GetControlClientBounds(dataCell);
				PointF cellCentre = new PointF(cellBounds.X + cellBounds.Width / 2, cellBounds.Y + cellBounds.Height / 2);
				// A click in the middle of the data cell must select the cell itself, not the
				// cross tab that holds it.
				Mouse(view, "OnMouseDown", MouseButtons.Left, cellCentre);
				Mouse(view, "OnMouseUp", MouseButtons.Left, cellCentre);
				Assert.Same(dataCell, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				// Four drops in all: each type onto the band directly and onto the panel inside
				// it.
				foreach(Type type in new[] { typeof(XRLabel), typeof(XRTable) })
					foreach(XRControl target in new XRControl[] { designer.Label.Band, panel }) {
						RectangleF area = service.GetControlClientBounds(target);
						// The drop point is 300 right and 48 down in the target's client area. For
						// the panel, this is inside its 100-high area.
						Point point = Point.Round(new PointF(area.X + 300, area.Y + 48)), screen = view.PointToScreen(point);
						IDataObject data = (IDataObject)toolbox.SerializeToolboxItem(new ToolboxItem(type));
						// Key state 1 is the left mouse button. Enter and Over come first so the
						// view paints a preview, which is read before the drop.
						Send(view, "OnDragEnter", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.None));
						Send(view, "OnDragOver", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.None));
						SizeF preview = paint.DragRects[0].Size;
						Send(view, "OnDragDrop", new DragEventArgs(data, 1, screen.X, screen.Y, DragDropEffects.Copy, DragDropEffects.Copy));
						// The new control is read from the primary selection, so each drop must
						// also select what it creates.
						XRControl created = (XRControl)designer.Panel.GetService<ISelectionService>().PrimarySelection;
						Assert.IsType(type, created);
						// A drop inside the panel must make the panel the parent, not the band
						// under it.
						Assert.Same(target, created.Parent);
						RectangleF bounds = service.GetControlClientBounds(created);
						// Both the size and the centre must match what the preview showed at the
						// drop point.
						Assert.Equal(preview, bounds.Size);
						Assert.Equal(point, Point.Round(new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2)));
					}
			}
		}
		[Fact]
		public void AReportWithVerticalBandsOpensAndClicksAndAThumbDragOnItsScrollBarShiftTheBandsByItsValue() {
			// The band is 2000 wide; the edge label spans 1790 to 1990, close to the band's right
			// end, which the last steps scroll to.
			VerticalDetailBand band = new VerticalDetailBand() { Name = "vdetail", HeightF = 100, WidthF = 2000 };
			XRLabel label = new XRLabel() { Name = "vlabel", BoundsF = new RectangleF(500, 10, 200, 25) };
			XRLabel edge = new XRLabel() { Name = "vedge", BoundsF = new RectangleF(1790, 10, 200, 25) };
			band.Controls.AddRange(new XRControl[] { label, edge });
			using(OpenDesigner designer = new OpenDesigner(report => report.Bands.AddRange(new Band[] { new VerticalHeaderBand() { Name = "vheader", HeightF = 100 }, band }))) {
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				IBandViewInfoService service = ViewService(designer);
				HFluentScrollbar scroll = service.View.Controls.OfType<HFluentScrollbar>().Single();
				Rectangle page = service.GetViewInfoByBand(designer.Label.Band).Bounds;
				RectangleF bounds = service.GetControlClientBounds(label);
				// The label's bounds grown by 3 pixels on each side, the area where its selection
				// marks are painted.
				RectangleF marks = RectangleF.Inflate(bounds, 3, 3);
				// The label's row is clicked 10 pixels past and 10 pixels short of the scroll
				// bar's right edge. The ternary expects the report past that edge and the label
				// before it, so hits are clipped to the scroll bar's width.
				foreach(int x in new[] { scroll.Right + 10, scroll.Right - 10 }) {
					Mouse(service.View, "OnMouseDown", MouseButtons.Left, new PointF(x, marks.Top + 10));
					Mouse(service.View, "OnMouseUp", MouseButtons.Left, new PointF(x, marks.Top + 10));
					Assert.Same(x > scroll.Right ? designer.Report : (object)label, selection.PrimarySelection);
				}
				// The label's right edge lies past the scroll bar. Hovering there keeps the
				// default cursor, and dragging leaves the width at 200 and selects the report, so
				// no resize starts.
				PointF grip = new PointF(bounds.Right, bounds.Top + bounds.Height / 2);
				Mouse(service.View, "OnMouseMove", MouseButtons.None, grip);
				Assert.Equal(Cursors.Default, service.View.Cursor);
				MouseDrag(service.View, grip, new PointF(grip.X + 20, grip.Y));
				Assert.Equal(200, label.WidthF);
				Assert.Same(designer.Report, selection.PrimarySelection);
				selection.SetSelectedComponents(new[] { label });
				// The marks are cut to end at the scroll bar's right edge, the part of them that
				// may be painted.
				marks.Width = scroll.Right - marks.Left;
				using(Bitmap bitmap = Paint(service.View)) {
					Assert.NotEqual(0, DarkPixels(bitmap, marks));
					// Between the scroll bar's right edge and the page's right edge (2-pixel
					// margins), no marks may show. Outside the page, the pixel must not be white.
					Assert.Equal(0, DarkPixels(bitmap, RectangleF.FromLTRB(scroll.Right + 2, marks.Top, page.Right - 2, marks.Bottom)));
					Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(page.Right + 5, (int)marks.Bottom + 20).ToArgb());
				}
				float left = service.GetViewInfoByBand(band).BandBounds.Left;
				// The shift is how far the band has moved left since the start, in client pixels.
				Func<float> shift = () => left - service.GetViewInfoByBand(band).BandBounds.Left;
				// A point 30 pixels from the scroll bar's right end, on the track right of the
				// thumb. Each click there pages by LargeChange.
				Point end = new Point(scroll.Width - 30, scroll.Height / 2);
				for(int i = 0; i < 2; i++) {
					Mouse(scroll, "OnMouseDown", MouseButtons.Left, end);
					Mouse(scroll, "OnMouseUp", MouseButtons.Left, end);
				}
				Assert.Equal(2 * scroll.LargeChange, scroll.Value);
				// The band moves left by exactly the scroll value, one pixel per unit.
				Assert.Equal(scroll.Value, shift());
				using(Bitmap bitmap = Paint(service.View)) {
					// Scrolled two pages on, the label's marks have left the clipped area, and the
					// space left of the page is painted.
					Assert.Equal(0, DarkPixels(bitmap, marks));
					Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(page.Left - 5, (int)marks.Bottom + 20).ToArgb());
				}
				// Maps Value into the scroll bar's width less 38, offset by 19, then 5 pixels
				// further in. For example, width 438, Value 100 and Maximum 399 give 19 +
				// 400*100/400 + 5 = 124. The multiplication comes before the integer division so
				// small values do not truncate to 0.
				Func<Point> pointOnThumb = () => new Point(19 + (scroll.Width - 38) * scroll.Value / (scroll.Maximum + 1) + 5, scroll.Height / 2);
				Point thumb = pointOnThumb();
				Mouse(scroll, "OnMouseDown", MouseButtons.Left, thumb);
				Mouse(scroll, "OnMouseMove", MouseButtons.Left, new Point(thumb.X + 20, thumb.Y));
				Mouse(scroll, "OnMouseUp", MouseButtons.Left, new Point(thumb.X + 20, thumb.Y));
				// A 20-pixel thumb drag must push the value past the two pages, and the band must
				// follow it.
				Assert.True(scroll.Value > 2 * scroll.LargeChange);
				Assert.Equal(scroll.Value, shift());
				// Rebuilding the view info must keep the scroll position rather than reset the
				// band to its start.
				service.InvalidateViewInfo();
				Assert.Equal(scroll.Value, shift());
				thumb = pointOnThumb();
				MouseDrag(scroll, thumb, new Point(scroll.Width, thumb.Y));
				// With the thumb dragged to the end, the band's right edge lines up with the
				// scroll bar's right edge.
				Assert.Equal(scroll.Right, service.GetViewInfoByBand(band).BandBounds.Right, 0);
				bounds = service.GetControlClientBounds(edge);
				// A press and release at the same point, 50 pixels into the edge label, select it.
				MouseDrag(service.View, new PointF(bounds.Left + 50, bounds.Top + 5), new PointF(bounds.Left + 50, bounds.Top + 5));
				Assert.Same(edge, selection.PrimarySelection);
				using(Bitmap bitmap = Paint(service.View))
					Assert.Equal(0, DarkPixels(bitmap, RectangleF.FromLTRB(scroll.Right + 2, bounds.Top - 3, page.Right - 2, bounds.Bottom + 3)));
				// Dragging the label's left edge 20 pixels right resizes it, so its width drops
				// below 200.
				MouseDrag(service.View, new PointF(bounds.Left, bounds.Top + 10), new PointF(bounds.Left + 20, bounds.Top + 10));
				Assert.True(edge.WidthF < 200);
				bounds = service.GetControlClientBounds(edge);
				// Hovering and pressing 6 pixels past the label's right edge hits its smart tag.
				// The popup is closed so it does not outlive the test.
				Mouse(service.View, "OnMouseMove", MouseButtons.None, new PointF(bounds.Right + 6, bounds.Top + 5));
				Mouse(service.View, "OnMouseDown", MouseButtons.Left, new PointF(bounds.Right + 6, bounds.Top + 5));
				SmartTagSelectionItem tag = SmartTagItem(service.View);
				Assert.True(tag.Popup.Visible);
				tag.Popup.Close();
			}
		}
	}
}
