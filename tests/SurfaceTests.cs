/*
 * Drives the report designer's band view, rulers and drag handlers with synthetic mouse and drag
 * events and checks the resulting band heights, margins, page width, selection, control bounds,
 * transactions and painted pixels. Each test opens a designer whose detail band holds a label,
 * reads positions from the band view-info service and converts them to client or screen points
 * before sending input to the view or a ruler. Several tests subscribe to TransactionOpened to
 * record the description of each undo transaction a gesture opens. The assertions rely on 48 view
 * pixels per 50 report units at zoom 1, so a 100-unit band is 96 pixels high.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.DragDrop;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class SurfaceTests {
		/// <summary>
		/// DoEvents lets pending window messages run before the service and its layout are read.
		/// </summary>
		static IBandViewInfoService ViewService(OpenDesigner designer) {
			Application.DoEvents();
			return designer.Panel.GetService<IBandViewInfoService>();
		}
		/// <summary>
		/// Offsets are pixels from the top-left of the control's client bounds; for the label,
		/// 10,10 gives a point just inside its top-left corner.
		/// </summary>
		static PointF ClientPointIn(IBandViewInfoService service, XRControl control, float dx, float dy) {
			RectangleF bounds = service.GetControlClientBounds(control);
			return new PointF(bounds.X + dx, bounds.Y + dy);
		}

		/// <summary>
		/// Coordinates are truncated to whole pixels; the click count is 1 and the wheel delta 0.
		/// </summary>
		static void Mouse(Control view, string method, MouseButtons button, PointF clientPoint) {
			Send(view, method, new MouseEventArgs(button, 1, (int)clientPoint.X, (int)clientPoint.Y, 0));
		}

		[Fact]
		public void DraggingABandsBottomEdgeChangesItsHeight() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				RectangleF bandBounds = service.GetViewInfoByBand(detail).BandBounds;
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				// The grab point is one pixel below the band's bottom edge and 200 pixels in from
				// its left.
				PointF edge = new PointF(bandBounds.X + 200, bandBounds.Bottom + 1);
				// A drag that does not move keeps the height at 100 and opens no transaction.
				MouseDrag(service.View, edge, edge);
				Assert.Equal(100, detail.HeightF);
				Assert.Empty(transactions);
				// Moving 48 pixels down adds 50 report units: 100 becomes 150, rendered as 144
				// pixels.
				MouseDrag(service.View, edge, new PointF(edge.X, edge.Y + 48));
				Assert.Equal(150, detail.HeightF, 3);
				Assert.Equal(144, service.GetViewInfoByBand(detail).BandBounds.Height, 3);
			}
		}
		[Fact]
		public void ClickingTheCaptionButtonCollapsesAndExpandsTheBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				// A press and release at the caption button's centre toggles Expanded; a collapsed
				// band has bounds of zero height.
				RectangleF button = service.GetViewInfoByBand(detail).ButtonBounds;
				PointF center = new PointF(button.X + button.Width / 2, button.Y + button.Height / 2);
				MouseDrag(service.View, center, center);
				Assert.False(detail.Expanded);
				Assert.Equal(0, service.GetViewInfoByBand(detail).BandBounds.Height);
				MouseDrag(service.View, center, center);
				Assert.True(detail.Expanded);
			}
		}
		[Fact]
		public void RubberBandFromAnEmptyBandAreaSelectsTheControlsItTouches() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				// Point 150,60 in the band is outside the label, so the press starts a rubber band
				// rather than a move. Dragging to 50,10 crosses the label, which becomes the only
				// selection; dragging to 140,50 touches no control and selects the band itself.
				PointF empty = ClientPointIn(service, designer.Label.Band, 150, 60);
				MouseDrag(service.View, empty, ClientPointIn(service, designer.Label.Band, 50, 10));
				Assert.Equal(new object[] { designer.Label }, selection.GetSelectedComponents());
				MouseDrag(service.View, empty, ClientPointIn(service, designer.Label.Band, 140, 50));
				Assert.Equal(new object[] { designer.Label.Band }, selection.GetSelectedComponents());
			}
		}
		[Fact]
		public void DraggingTheCornerGripOfASelectedControlResizesItInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				// Press and release on the label select it, so its sizing grips exist before the
				// corner is hit-tested.
				Mouse(view, "OnMouseDown", MouseButtons.Left, ClientPointIn(service, designer.Label, 10, 10));
				Mouse(view, "OnMouseUp", MouseButtons.Left, ClientPointIn(service, designer.Label, 10, 10));
				List<string> transactions = new List<string>();
				// Subscribed after the selection click so only the resize is recorded.
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				PointF corner = new PointF(bounds.Right, bounds.Bottom);
				Mouse(view, "OnMouseMove", MouseButtons.None, corner);
				// The diagonal resize cursor on hover shows that the bottom-right grip is found at
				// the corner.
				Assert.Equal(Cursors.SizeNWSE, view.Cursor);
				// 48 by 24 pixels become 50 by 25 report units, growing the label from 100 by 25
				// to 150 by 50 in one "Resize label" transaction.
				MouseDrag(view, corner, new PointF(corner.X + 48, corner.Y + 24));
				Assert.Equal(new RectangleF(0, 0, 150, 50), designer.Label.BoundsF);
				Assert.Equal(new[] { "Resize label" }, transactions);
			}
		}
		/// <summary>
		/// The band view-info service is cast to the report frame, which owns the horizontal and
		/// vertical rulers.
		/// </summary>
		static ReportFrame Frame(OpenDesigner designer) {
			return (ReportFrame)ViewService(designer);
		}
		/// <summary>
		/// Vertical middle of the ruler, used as the press height on the horizontal ruler.
		/// </summary>
		static int RulerCenter(Control ruler) {
			return ruler.Height / 2;
		}

		[Fact]
		public void DraggingTheLeftMarginOnTheRulerPreviewsThenChangesTheMarginAndTheBandLayout() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportFrame frame = Frame(designer);
				HRuler ruler = frame.HRuler;
				float bandLeft = frame.GetViewInfoByBand(designer.Label.Band).BandBounds.Left;
				// The left margin marker lies at the section's marking left plus LeftMargin, both
				// in ruler pixels.
				int marginX = ruler.Sections[0].MarkingBounds.Left + ruler.LeftMargin;
				Mouse(ruler, "OnMouseDown", MouseButtons.Left, new PointF(marginX, RulerCenter(ruler)));
				Mouse(ruler, "OnMouseMove", MouseButtons.Left, new PointF(marginX + 48, RulerCenter(ruler)));
				// While dragging, the ruler previews 144 pixels (96 plus 48) but the report margin
				// stays 100; only the release commits 150 and moves the band view right by the
				// same 48 pixels.
				Assert.Equal(144, ruler.LeftMargin);
				Assert.Equal(100, designer.Report.Margins.Left);
				Mouse(ruler, "OnMouseUp", MouseButtons.Left, new PointF(marginX + 48, RulerCenter(ruler)));
				Assert.Equal(150, designer.Report.Margins.Left);
				Assert.Equal(bandLeft + 48, frame.GetViewInfoByBand(designer.Label.Band).BandBounds.Left, 3);
			}
		}
		[Fact]
		public void ARightMarginDragThatLosesTheMouseIsCancelled() {
			using(OpenDesigner designer = new OpenDesigner()) {
				HRuler ruler = Frame(designer).HRuler;
				// The right margin marker is measured back from the marking's right edge.
				int marginX = ruler.Sections[0].MarkingBounds.Right - ruler.RightMargin;
				Mouse(ruler, "OnMouseDown", MouseButtons.Left, new PointF(marginX, RulerCenter(ruler)));
				Mouse(ruler, "OnMouseMove", MouseButtons.Left, new PointF(marginX - 48, RulerCenter(ruler)));
				Assert.Equal(144, ruler.RightMargin);
				// Dropping capture and raising OnMouseCaptureChanged mimics losing the mouse
				// mid-drag: the 144 preview reverts to 96, the state resets to None and the report
				// margin stays 100.
				ruler.Capture = false;
				Send(ruler, "OnMouseCaptureChanged", EventArgs.Empty);
				Assert.Equal(96, ruler.RightMargin);
				Assert.Equal(RulerState.None, ruler.State);
				Assert.Equal(100, designer.Report.Margins.Right);
			}
		}
		[Fact]
		public void DraggingThePagesEdgeOnTheRulerChangesThePageWidth() {
			using(OpenDesigner designer = new OpenDesigner()) {
				HRuler ruler = Frame(designer).HRuler;
				int pageEnd = ruler.Sections[0].MarkingBounds.Right;
				Mouse(ruler, "OnMouseDown", MouseButtons.Left, new PointF(pageEnd, RulerCenter(ruler)));
				// 96 pixels past the page edge add 100 report units, giving a page width of 950.
				Mouse(ruler, "OnMouseMove", MouseButtons.Left, new PointF(pageEnd + 96, RulerCenter(ruler)));
				Mouse(ruler, "OnMouseUp", MouseButtons.Left, new PointF(pageEnd + 96, RulerCenter(ruler)));
				Assert.Equal(950, designer.Report.PageWidth);
			}
		}
		[Fact]
		public void DraggingABandsSectionOnTheVerticalRulerChangesTheBandsHeightInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				VRuler ruler = Frame(designer).VRuler;
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				// Section 0 is the first band's marking; a press at its bottom edge, 5 pixels from
				// the ruler's left, grabs that band's height.
				int bottom = ruler.GetMarkingBounds(0).Bottom;
				Mouse(ruler, "OnMouseDown", MouseButtons.Left, new PointF(5, bottom));
				Mouse(ruler, "OnMouseMove", MouseButtons.Left, new PointF(5, bottom + 48));
				// The preview grows from 96 to 144 pixels; the release commits 150 units in a
				// single "Change height" transaction.
				Assert.Equal(144, ruler.GetMarkingBounds(0).Height);
				Mouse(ruler, "OnMouseUp", MouseButtons.Left, new PointF(5, bottom + 48));
				Assert.Equal(150, designer.Label.Band.HeightF, 3);
				Assert.Equal(new[] { "Change height" }, transactions);
			}
		}
		[Fact]
		public void TheHorizontalRulerCountsFromTheLeftMarginWithATickEveryEighthInch() {
			using(OpenDesigner designer = new OpenDesigner()) {
				HRuler ruler = Frame(designer).HRuler;
				int marginX = ruler.Sections[0].MarkingBounds.Left + ruler.LeftMargin;
				using(Bitmap bitmap = new Bitmap(ruler.Width, ruler.Height)) {
					ruler.DrawToBitmap(bitmap, new Rectangle(0, 0, ruler.Width, ruler.Height));
					// Two pixels below the centre, the mark 48 pixels past the margin is drawn but
					// pixel 47 is white; the mark 12 pixels past the margin appears only on the
					// centre row, so it is shorter.
					int y = RulerCenter(ruler) + 2;
					Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(marginX + 48, y).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(marginX + 47, y).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(marginX + 12, y).ToArgb());
					Assert.NotEqual(Color.White.ToArgb(), bitmap.GetPixel(marginX + 12, RulerCenter(ruler)).ToArgb());
				}
			}
		}
		/// <summary>
		/// Renders the whole control into a bitmap and samples one pixel, with X and Y truncated.
		/// </summary>
		static Color PixelOf(Control view, PointF clientPoint) {
			using(Bitmap bitmap = new Bitmap(view.Width, view.Height)) {
				view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
				return bitmap.GetPixel((int)clientPoint.X, (int)clientPoint.Y);
			}
		}
		[Fact]
		public void ABandsCaptionIsPaintedInTheSelectedColourOnceTheBandIsSelected() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				BandViewInfo viewInfo = service.GetViewInfoByBand(designer.Label.Band);
				// The caption may run past the visible view, so X is clamped to the view width and
				// moved 5 pixels in; Y is the caption's vertical middle.
				PointF captionEnd = new PointF(Math.Min(viewInfo.CaptionBounds.Right, service.View.Width) - 5, viewInfo.CaptionBounds.Top + viewInfo.CaptionBounds.Height / 2);
				Assert.Equal(BandColors.CaptionBackColor.ToArgb(), PixelOf(service.View, captionEnd).ToArgb());
				// A click on the caption selects the band and repaints the caption in the selected
				// colour.
				MouseDrag(service.View, captionEnd, captionEnd);
				Assert.Equal(BandColors.CaptionSelectBackColor.ToArgb(), PixelOf(service.View, captionEnd).ToArgb());
			}
		}
		[Fact]
		public void ACrossBandLinePickedAfterARectangleDragSpansAndIsDrawnAcrossTheBandsTheRectangleCrosses() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ReportHeaderBand header = new ReportHeaderBand() { Name = "header" };
				// Index 0 puts the header above the detail band; InvalidateViewInfo rebuilds the
				// layout so the header has bounds.
				designer.Report.Bands.Insert(0, header);
				designer.Host.Container.Add(header, header.Name);
				IBandViewInfoService service = ViewService(designer);
				service.InvalidateViewInfo();
				Band detail = designer.Label.Band;
				RectangleF headerBounds = service.GetViewInfoByBand(header).BandBounds;
				RectangleF detailBounds = service.GetViewInfoByBand(detail).BandBounds;
				PointF start = service.ClientToScreen(new PointF(headerBounds.X + 48, headerBounds.Y + 24));
				PointF end = service.ClientToScreen(new PointF(detailBounds.X + 48, detailBounds.Y + 48));
				// DragBounds is set in screen coordinates from 48,24 in the header to 48,48 in the
				// detail band, widened by 10 pixels; ToolPicked with the cross-band line tool then
				// builds the line from it.
				designer.Panel.GetService<CapturePaintService>().DragBounds = RectangleF.FromLTRB(start.X, start.Y, end.X + 10, end.Y);
				ReportDesignerBase reportDesigner = (ReportDesignerBase)designer.Host.GetDesigner(designer.Report);
				reportDesigner.ToolPicked(new ToolboxItem(typeof(XRCrossBandLine)));
				XRCrossBandControl line = Assert.Single(designer.Report.CrossBandControls);
				Assert.Same(header, line.StartBand);
				Assert.Same(detail, line.EndBand);
				// 48 and 24 pixels map to 50 and 25 report units in each band, and the line takes
				// the rectangle's left edge, so both points have X 50.
				Assert.Equal(new PointF(50, 25), line.StartPointF);
				Assert.Equal(new PointF(50, 50), line.EndPointF);
				PointF lineStart = service.ControlToClient(line.StartPointF, header);
				// A black pixel 10 pixels into the detail band at the line's X shows the line is
				// drawn past the band boundary.
				Assert.Equal(Color.Black.ToArgb(), PixelOf(service.View, new PointF(lineStart.X, detailBounds.Top + 10)).ToArgb());
			}
		}
		[Fact]
		public void ALockedControlStartsNoDragAndShowsNoSizingGrips() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				// The lock is set before the press, so CreateDragDataObject returns null and the
				// bottom-right corner gives no resize cursor.
				designer.Label.LockedInUserDesigner = true;
				Point start = Point.Round(ClientPointIn(service, designer.Label, 10, 10));
				Send(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
				Assert.Null(((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start)));
				RectangleF bounds = service.GetControlClientBounds(designer.Label);
				Mouse(view, "OnMouseMove", MouseButtons.None, new PointF(bounds.Right, bounds.Bottom));
				Assert.NotEqual(Cursors.SizeNWSE, view.Cursor);
			}
		}
		[Fact]
		public void TheBandPositionFinderOffersInsertionAtTheBandsEdgeAndReplacementOverABandOfTheSameKind() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				Rectangle bounds = service.GetViewInfoByBand(detail).Bounds;
				// Init takes the band about to be placed. A page header at the detail band's top
				// edge yields an insert targeting that band, and 40 pixels lower yields null; a
				// new detail band at the lower point replaces the existing one.
				BandPositionFinder insertFinder = new BandPositionFinder(designer.Host);
				insertFinder.Init(new PageHeaderBand());
				BandPositionInfo insert = insertFinder.GetPositionByPoint(Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Top))));
				Assert.False(insert.IsReplace);
				Assert.Same(detail, insert.TargetBand);
				Assert.Null(insertFinder.GetPositionByPoint(Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Top + 40)))));
				BandPositionFinder replaceFinder = new BandPositionFinder(designer.Host);
				replaceFinder.Init(new DetailBand());
				BandPositionInfo replace = replaceFinder.GetPositionByPoint(Point.Round(service.ClientToScreen(new PointF(bounds.X + 50, bounds.Top + 40))));
				Assert.True(replace.IsReplace);
				Assert.Same(detail, replace.TargetBand);
			}
		}
		[Fact]
		public void AFormattingRuleDroppedFromTheExplorerOnAControlIsAssignedToIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				FormattingRule rule = new FormattingRule();
				designer.Host.Container.Add(rule, "rule");
				Point target = Point.Round(service.ClientToScreen(ClientPointIn(service, designer.Label, 10, 10)));
				Point band = Point.Round(service.ClientToScreen(ClientPointIn(service, designer.Label.Band, 300, 60)));
				// The rule travels in the "XR_ReportExplorerData" format. Enter starts over an
				// empty band area, DragOver on the label sets Copy, feedback shows the
				// assign-formatting cursor, and the drop adds the rule to the label's
				// FormattingRules.
				IDataObject data = new DataObject("XR_ReportExplorerData", rule);
				FormattingComponentDragHandler handler = new FormattingComponentDragHandler(designer.Host);
				handler.HandleDragEnter(service.View, new DragEventArgs(data, 1, band.X, band.Y, DragDropEffects.Copy, DragDropEffects.None));
				DragEventArgs over = new DragEventArgs(data, 1, target.X, target.Y, DragDropEffects.Copy, DragDropEffects.None);
				handler.HandleDragOver(service.View, over);
				Assert.Equal(DragDropEffects.Copy, over.Effect);
				handler.HandleGiveFeedback(service.View, new GiveFeedbackEventArgs(over.Effect, false));
				Assert.Same(XRCursors.CanAssignFormattingComponentCursor, Cursor.Current);
				handler.HandleDragDrop(service.View, new DragEventArgs(data, 1, target.X, target.Y, DragDropEffects.Copy, over.Effect));
				Assert.Contains(rule, designer.Label.FormattingRules);
			}
		}
		[Fact]
		public void AtTwiceTheZoomTheLayoutDoublesAndADragMovesByHalfAsManyReportUnits() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				// At ZoomFactor 2 the band is 192 pixels and the label 192 by 48, so a drag of 96
				// by 48 pixels moves the label by only 50 by 25 report units.
				ZoomService.GetInstance(designer.Host).ZoomFactor = 2;
				Assert.Equal(192, service.GetViewInfoByBand(designer.Label.Band).BandBounds.Height, 3);
				Assert.Equal(new SizeF(192, 48), service.GetControlClientBounds(designer.Label).Size);
				Control view = service.View;
				Point start = Point.Round(ClientPointIn(service, designer.Label, 10, 10));
				DragDataObject data = ((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start));
				Drag(view, new DataObject(data), view.PointToScreen(new Point(start.X + 96, start.Y + 48)));
				Assert.Equal(new RectangleF(50, 25, 100, 25), designer.Label.BoundsF);
			}
		}
		[Fact]
		public void DraggingASelectedControlMovesItToTheSnappedDropPointInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				List<string> transactions = new List<string>();
				designer.Host.TransactionOpened += (s, e) => transactions.Add(designer.Host.TransactionDescription);
				Point start = Point.Round(ClientPointIn(service, designer.Label, 10, 10));
				// The press alone makes the label the primary selection before the drag object is
				// built.
				Send(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
				Assert.Same(designer.Label, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				DragDataObject data = ((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start));
				// A 100 by 50 pixel drop would be about 104.17 by 52.08 units, but the label ends
				// at 100,50, so the drop point is snapped; the move opens one "Move label"
				// transaction.
				Drag(view, new DataObject(data), view.PointToScreen(new Point(start.X + 100, start.Y + 50)));
				Assert.Equal(new RectangleF(100, 50, 100, 25), designer.Label.BoundsF);
				Assert.Equal(new[] { "Move label" }, transactions);
			}
		}
	}
}
