/*
 * Checks the report design surface through rendered pixels, simulated drags and drops, and
 * answered message boxes. It covers smart-tag placement and drawing, table row grips, dropped
 * layout and text files, container hints, cross-band lines, vertical band scrolling, and the tray,
 * edit panel and smart-tag painters. Layout facts read bounds from IBandViewInfoService and hand
 * them to the drag helpers. Paint facts render the view or a painter into a bitmap and test single
 * pixels or counts of dark pixels. Facts that drop files write them to the temp folder and delete
 * them in finally.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors.Internal;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.MouseTargets;
using DevExpress.XtraReports.Design.Ruler;
using DevExpress.XtraReports.Design.View;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class SurfaceDropGripAndPaintTests {
		/// <summary>
		/// Answers each newly shown modal form with the next result in turn and records its
		/// caption. The answered field stops the timer from answering the same form again while it
		/// is still open. The timer disposes itself after the last result, so later forms go
		/// unanswered. The returned list fills in as forms are answered, and the timer has to be
		/// armed before the action that raises them.
		/// </summary>
		static List<string> AnswerMessageBox(params DialogResult[] results) {
			List<string> captions = new List<string>();
			Timer timer = new Timer() { Interval = 50 };
			Form answered = null;
			timer.Tick += (sender, e) => {
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && f != answered);
				if(form == null)
					return;
				answered = form;
				form.DialogResult = results[captions.Count];
				captions.Add(form.Text);
				if(captions.Count == results.Length)
					timer.Dispose();
			};
			timer.Start();
			return captions;
		}

		[Fact]
		public void ASelectedBandShowsItsSmartTagButtonBesideTheCaptionTextAboveTheBand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				SmartTagSelectionItem item = Assert.IsType<BandSmartTagSelectionItem>(designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(detail));
				BandViewInfo viewInfo = service.GetViewInfoByBand(detail);
				// The 11 by 11 button sits 2 units right of the caption text and 3 above the
				// band's top.
				Assert.Equal(new RectangleF(viewInfo.TextBounds.Right + 2, viewInfo.Bounds.Top - 3, 11, 11), item.Bounds);
				using(Bitmap bitmap = new Bitmap(200, 200))
				using(Graphics graphics = Graphics.FromImage(bitmap)) {
					graphics.Clear(Color.Red);
					// Translating by -X+50 and -Y+50 puts the button's top-left at bitmap pixel
					// (50,50). The checks then land on its left edge (50,55), inside it (52,52)
					// and at (56,55), over a red background.
					graphics.TranslateTransform(-item.Bounds.X + 50, -item.Bounds.Y + 50);
					item.Draw(graphics);
					Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(50, 55).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(52, 52).ToArgb());
					Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(56, 55).ToArgb());
				}
			}
		}
		[Fact]
		public void DraggingARowsBottomGripGrowsTheRowAndTheTableBelowItsFixedTop() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The table is 50 high at y=50 and holds two rows 25 high each.
				XRTable table = new XRTable() { Name = "table", BoundsF = new RectangleF(0, 50, 300, 50) };
				XRTableRow first = new XRTableRow() { Name = "row1", BoundsF = new RectangleF(0, 0, 300, 25) };
				XRTableRow second = new XRTableRow() { Name = "row2", BoundsF = new RectangleF(0, 25, 300, 25) };
				Add(designer, designer.Label.Band, table);
				Add(designer, table, first);
				Add(designer, table, second);
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { first });
				RectangleF rowBounds = service.GetControlClientBounds(first);
				PointF grip = new PointF(rowBounds.X + rowBounds.Width / 2, rowBounds.Bottom);
				// Dragging the first row's bottom edge down by 24 view units leaves the table top
				// at 50. The first row grows to 50 and the table to 75, while the second row keeps
				// 25.
				MouseDrag(service.View, grip, new PointF(grip.X, grip.Y + 24));
				Assert.Equal(50, table.TopF, 3);
				Assert.Equal(75, table.HeightF, 3);
				Assert.Equal(50, first.HeightF, 3);
				Assert.Equal(25, second.HeightF, 3);
			}
		}
		[Fact]
		public void ADroppedLayoutFileReplacesTheLayoutOnceTheWarningIsConfirmed() {
			// A GUID in the file name keeps runs from clashing, and finally deletes the file even
			// when an assertion fails.
			string path = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N") + ".repx");
			XtraReport source = new XtraReport() { Name = "source" };
			ReportHeaderBand header = new ReportHeaderBand() { Name = "fileHeader" };
			header.Controls.Add(new XRLabel() { Name = "fileLabel", Text = "From file", BoundsF = new RectangleF(10, 10, 100, 25) });
			source.Bands.Add(header);
			File.WriteAllBytes(path, ComponentContent.Write(new IComponent[] { source }));
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					IBandViewInfoService service = ViewService(designer);
					Point screen = Point.Round(service.ClientToScreen(new PointF(50, 50)));
					// Yes confirms the replace warning. The report then holds only the file's
					// header band and its label, and that label is registered in the host
					// container under its name.
					AnswerMessageBox(DialogResult.Yes);
					Drag(service.View, new DataObject(DataFormats.FileDrop, new[] { path }), screen);
					Band band = Assert.Single(designer.Report.Bands.Cast<Band>());
					Assert.IsType<ReportHeaderBand>(band);
					XRControl label = Assert.Single(band.Controls.Cast<XRControl>());
					Assert.Equal("From file", label.Text);
					Assert.Same(label, designer.Host.Container.Components[label.Name]);
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void ADroppedLayoutFileLeavesTheLayoutWhenTheWarningIsDeclinedAndATextFileBecomesALabel() {
			string layout = Path.Combine(Path.GetTempPath(), "layout-" + Guid.NewGuid().ToString("N") + ".repx");
			string text = Path.Combine(Path.GetTempPath(), "note-" + Guid.NewGuid().ToString("N") + ".txt");
			File.WriteAllBytes(layout, ComponentContent.Write(new IComponent[] { new XtraReport() { Name = "empty" } }));
			File.WriteAllText(text, "A note");
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					IBandViewInfoService service = ViewService(designer);
					Band detail = designer.Label.Band;
					// Answering No keeps the detail band as the only band.
					AnswerMessageBox(DialogResult.No);
					Drag(service.View, new DataObject(DataFormats.FileDrop, new[] { layout }), Point.Round(service.ClientToScreen(new PointF(50, 50))));
					Assert.Same(detail, Assert.Single(designer.Report.Bands.Cast<Band>()));
					RectangleF bandBounds = service.GetViewInfoByBand(detail).BandBounds;
					// A dropped .txt file becomes a new XRLabel with the file's text, placed after
					// the existing label.
					Drag(service.View, new DataObject(DataFormats.FileDrop, new[] { text }), Point.Round(service.ClientToScreen(new PointF(bandBounds.X + 200, bandBounds.Y + 40))));
					Assert.Equal(2, detail.Controls.Count);
					XRLabel label = Assert.IsType<XRLabel>(detail.Controls[1]);
					Assert.Equal("A note", label.Text);
				}
			} finally {
				File.Delete(layout);
				File.Delete(text);
			}
		}
		[Fact]
		public void AnEmptyPanelShowsItsHintUntilAControlDraggedIntoItLandsInIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 250, 100) };
				Add(designer, designer.Label.Band, panel);
				IBandViewInfoService service = ViewService(designer);
				Control view = service.View;
				RectangleF panelBounds = service.GetControlClientBounds(panel);
				// The strip is 16 units high across the panel's vertical centre, inset 2 units at
				// each side, where the hint text is drawn. More than 10 dark pixels there means
				// the hint is showing.
				RectangleF middle = new RectangleF(panelBounds.X + 2, panelBounds.Y + panelBounds.Height / 2 - 8, panelBounds.Width - 4, 16);
				using(Bitmap bitmap = Paint(view))
					Assert.True(DarkPixels(bitmap, middle) > 10);
				RectangleF labelBounds = service.GetControlClientBounds(designer.Label);
				Point start = Point.Round(new PointF(labelBounds.X + 5, labelBounds.Y + 5));
				// After a mouse down on the label, the FramePanel builds its drag data. Dropping
				// it 5 units inside the panel's corner reparents the label, and the strip then has
				// no dark pixels.
				Send(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, start.X, start.Y, 0));
				DragDataObject data = ((FramePanel)view).CreateDragDataObject(designer.Label, view.PointToScreen(start));
				Drag(view, new DataObject(data), view.PointToScreen(Point.Round(new PointF(panelBounds.X + 5, panelBounds.Y + 5))));
				Assert.Same(panel, designer.Label.Parent);
				using(Bitmap bitmap = Paint(view))
					Assert.Equal(0, DarkPixels(bitmap, middle));
			}
		}
		[Fact]
		public void TheChartsZoomRectangleAndTheContainersHintAreDrawnOverThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRChart chart = new XRChart() { Name = "chart", BoundsF = new RectangleF(200, 0, 200, 100) };
				PrintableComponentContainer container = new PrintableComponentContainer() { Name = "container", BoundsF = new RectangleF(420, 0, 200, 100) };
				Add(designer, designer.Label.Band, chart);
				Add(designer, designer.Label.Band, container);
				((XRChartDesigner)designer.Host.GetDesigner(chart)).NavigationController.DragRectangle = new Rectangle(10, 20, 60, 30);
				IBandViewInfoService service = ViewService(designer);
				RectangleF chartBounds = service.GetControlClientBounds(chart);
				RectangleF containerBounds = service.GetControlClientBounds(container);
				using(Bitmap bitmap = Paint(service.View)) {
					// The drag rectangle at (10,20), 60 by 30, is checked along its top edge as a
					// one-pixel strip 61 wide. Its inside, inset by 2, must stay free of dark
					// pixels. The container's centre strip shows its hint over it.
					Assert.True(DarkPixels(bitmap, new RectangleF(chartBounds.X + 10, chartBounds.Y + 20, 61, 1)) > 10);
					Assert.Equal(0, DarkPixels(bitmap, new RectangleF(chartBounds.X + 12, chartBounds.Y + 22, 56, 26)));
					Assert.True(DarkPixels(bitmap, new RectangleF(containerBounds.X + 2, containerBounds.Y + containerBounds.Height / 2 - 8, containerBounds.Width - 4, 16)) > 10);
				}
			}
		}
		[Fact]
		public void ACrossBandLineIsPaintedAsWideAsItIsOverTheVerticalBandsItCrossesAndTheirLabelsInTheirColoursAndFont() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				// The default label and detail band are taken out of both the report and the host
				// container, so only the header, vertical detail and footer bands remain.
				designer.Report.Bands.Remove(detail);
				designer.Host.Container.Remove(designer.Label);
				designer.Host.Container.Remove(detail);
				ReportHeaderBand header = new ReportHeaderBand() { Name = "header", HeightF = 50 };
				VerticalDetailBand vertical = new VerticalDetailBand() { Name = "vertical", HeightF = 100, WidthF = 300 };
				ReportFooterBand footer = new ReportFooterBand() { Name = "footer", HeightF = 50 };
				Add(designer, designer.Report, header);
				Add(designer, designer.Report, vertical);
				Add(designer, designer.Report, footer);
				// The 10-wide line runs at x=100 from y=10 in the header to y=40 in the footer,
				// crossing the vertical band between them.
				XRCrossBandLine line = new XRCrossBandLine() { Name = "line", WidthF = 10, StartBand = header, StartPointF = new PointF(100, 10), EndBand = footer, EndPointF = new PointF(100, 40) };
				designer.Report.CrossBandControls.Add(line);
				designer.Host.Container.Add(line, line.Name);
				XRLabel label = new XRLabel() { Name = "styled", Text = "WWWW", BoundsF = new RectangleF(150, 20, 140, 60), BackColor = Color.Yellow, ForeColor = Color.Red, Font = new Font("Arial", 16, FontStyle.Bold) };
				Add(designer, vertical, label);
				IBandViewInfoService service = ViewService(designer);
				RectangleF verticalBounds = service.GetViewInfoByBand(vertical).BandBounds;
				RectangleF lineBounds = service.GetControlClientBounds(line);
				// The vertical band starts at the header's left edge and ends where the footer's
				// caption begins.
				Assert.Equal(service.GetViewInfoByBand(header).BandBounds.Left, verticalBounds.Left, 3);
				Assert.Equal(service.GetViewInfoByBand(footer).CaptionBounds.Top, verticalBounds.Bottom, 3);
				using(Bitmap bitmap = Paint(service.View)) {
					// Six units into the line, the pixel over the vertical band is black, while
					// the pixel at y 30 of the header's band is white.
					Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel((int)lineBounds.X + 6, (int)verticalBounds.Y + 50).ToArgb());
					Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel((int)lineBounds.X + 6, (int)service.GetViewInfoByBand(header).BandBounds.Y + 30).ToArgb());
				}
				Func<List<Color>> pixels = () => Pixels(service.View, service.GetControlClientBounds(label));
				// Pixels count as red when they are close to the label's red fore colour.
				// Shrinking the font from bold 16 to plain 6 must leave between one and half of
				// the bold count.
				Func<Color, bool> red = pixel => pixel.R > 150 && pixel.G < 100 && pixel.B < 100;
				int bold = pixels().Count(red);
				Assert.Contains(pixels(), pixel => pixel.ToArgb() == Color.Yellow.ToArgb());
				label.Font = new Font("Arial", 6);
				Assert.InRange(pixels().Count(red), 1, bold / 2);
			}
		}
		[Fact]
		public void ScrollingTheVerticalBandsShiftsThemAndTheyStayShiftedWhenLaidOutAgain() {
			using(OpenDesigner designer = new OpenDesigner()) {
				VerticalHeaderBand header = new VerticalHeaderBand() { Name = "vheader", HeightF = 100, WidthF = 300 };
				VerticalDetailBand detail = new VerticalDetailBand() { Name = "vdetail", HeightF = 100, WidthF = 400 };
				Add(designer, designer.Report, header);
				Add(designer, designer.Report, detail);
				Add(designer, header, new XRLabel() { Name = "first", Text = "WWWW", BoundsF = new RectangleF(0, 10, 100, 25) });
				Add(designer, detail, new XRLabel() { Name = "last", Text = "WWWW", BoundsF = new RectangleF(345, 10, 55, 25) });
				IBandViewInfoService service = ViewService(designer);
				RectangleF row = service.GetViewInfoByBand(header).BoundsF;
				// Counts dark pixels in a 30-unit strip of the header's row starting at x,
				// rendering the view again on every call.
				Func<float, int> painted = x => { using(Bitmap bitmap = Paint(service.View)) return DarkPixels(bitmap, new RectangleF(x, row.Y, 30, row.Height)); };
				// Before scrolling nothing is painted in the strip 2 units past x+624, the single
				// scroll bar is visible with Maximum 672, and the detail band starts 288 units
				// right of the header.
				Assert.Equal(0, painted(row.X + 624 + 2));
				HFluentScrollbar scroll = Assert.Single(service.View.Controls.OfType<HFluentScrollbar>());
				Assert.True(scroll.Visible);
				Assert.Equal(672, scroll.Maximum);
				float headerLeft = service.GetViewInfoByBand(header).BandBounds.Left;
				float detailLeft = service.GetViewInfoByBand(detail).BandBounds.Left;
				Assert.Equal(headerLeft + 288, detailLeft, 3);
				HRuler ruler = ((ReportDesignerBase)designer.Host.GetDesigner(designer.Report)).ReportFrame.HRuler;
				int rulerLeft = ruler.Sections[0].MarkingBounds.Left;
				scroll.Value = 40;
				// Value is set and the OnScroll handler is invoked with a ThumbTrack event at 40.
				// The header bounds, the ruler's first section and the detail caption then all
				// move left by 40.
				Send(scroll, "OnScroll", new ScrollEventArgs(ScrollEventType.ThumbTrack, 0, 40));
				Assert.Equal(headerLeft - 40, service.GetViewInfoByBand(header).BandBounds.Left, 3);
				Assert.Equal(rulerLeft - 40, ruler.Sections[0].MarkingBounds.Left);
				Assert.Equal(detailLeft - 40, service.GetViewInfoByBand(detail).CaptionBounds.Left, 3);
				Assert.Equal(0, painted(headerLeft - 32));
				// Rebuilding the view info keeps the 40 offset on the detail band and still leaves
				// exactly one scroll bar on the view.
				service.InvalidateViewInfo();
				Assert.Equal(detailLeft - 40, service.GetViewInfoByBand(detail).BandBounds.Left, 3);
				Assert.Single(service.View.Controls.OfType<HFluentScrollbar>());
			}
		}
		[Fact]
		public void InARightToLeftLayoutTheBandsSmartTagButtonStandsLeftOfTheCaptionText() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.RightToLeftLayoutActual = true;
				IBandViewInfoService service = ViewService(designer);
				Band detail = designer.Label.Band;
				SmartTagSelectionItem item = (SmartTagSelectionItem)designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(detail);
				BandViewInfo viewInfo = service.GetViewInfoByBand(detail);
				Assert.True(item.RightToLeft);
				// In right-to-left layout the 11-wide button stands 13 units left of the caption
				// text, the same 2-unit gap mirrored. The report itself yields no selection item.
				Assert.Equal(new PointF(viewInfo.TextBounds.Left - 13, viewInfo.Bounds.Top - 3), item.Bounds.Location);
				Assert.Null(designer.Panel.GetService<IMouseTargetService>().CreateSelectionItem(designer.Report));
			}
		}
		[Fact]
		public void DraggingARowsTopGripMovesTheTablesTopAndKeepsItsBottom() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRTable table = new XRTable() { Name = "table", BoundsF = new RectangleF(0, 50, 300, 50) };
				XRTableRow first = new XRTableRow() { Name = "row1", BoundsF = new RectangleF(0, 0, 300, 25) };
				XRTableRow second = new XRTableRow() { Name = "row2", BoundsF = new RectangleF(0, 25, 300, 25) };
				Add(designer, designer.Label.Band, table);
				Add(designer, table, first);
				Add(designer, table, second);
				IBandViewInfoService service = ViewService(designer);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { first });
				RectangleF rowBounds = service.GetControlClientBounds(first);
				PointF grip = new PointF(rowBounds.X + rowBounds.Width / 2, rowBounds.Top);
				// Dragging the first row's top edge up by 24 moves the table top from 50 to 25 and
				// keeps its bottom at 100 (25 plus 75). The first row grows to 50 while the second
				// keeps 25.
				MouseDrag(service.View, grip, new PointF(grip.X, grip.Y - 24));
				Assert.Equal(25, table.TopF, 3);
				Assert.Equal(75, table.HeightF, 3);
				Assert.Equal(50, first.HeightF, 3);
				Assert.Equal(25, second.HeightF, 3);
			}
		}
		[Fact]
		public void ALayoutFileThatFailsToLoadIsReportedAndLeavesTheLayout() {
			string path = Path.Combine(Path.GetTempPath(), "broken-" + Guid.NewGuid().ToString("N") + ".repx");
			File.WriteAllText(path, "not a layout");
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					IBandViewInfoService service = ViewService(designer);
					Band detail = designer.Label.Band;
					// Two answers: Yes to the replace warning, then OK to the load error, whose
					// caption is XtraReport. The layout keeps its detail band and its single
					// label.
					List<string> captions = AnswerMessageBox(DialogResult.Yes, DialogResult.OK);
					Drag(service.View, new DataObject(DataFormats.FileDrop, new[] { path }), Point.Round(service.ClientToScreen(new PointF(50, 50))));
					Assert.Equal(2, captions.Count);
					Assert.Equal(nameof(XtraReport), captions[1]);
					Assert.Same(detail, Assert.Single(designer.Report.Bands.Cast<Band>()));
					Assert.Same(designer.Label, Assert.Single(detail.Controls.Cast<XRControl>()));
				}
			} finally {
				File.Delete(path);
			}
		}
		[Fact]
		public void AToolboxControlDroppedOnAPanelIsCreatedInsideIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPanel panel = new XRPanel() { Name = "panel", BoundsF = new RectangleF(200, 0, 250, 100) };
				Add(designer, designer.Label.Band, panel);
				IBandViewInfoService service = ViewService(designer);
				RectangleF panelBounds = service.GetControlClientBounds(panel);
				// The toolbox service packs a label item into a data object. Dropping it 48 by 24
				// units inside the panel creates the label as the panel's only child, at (0, 12.5)
				// in panel coordinates.
				IDataObject data = (IDataObject)designer.Panel.GetService<IToolboxService>().SerializeToolboxItem(new ToolboxItem(typeof(XRLabel)));
				Drag(service.View, data, service.View.PointToScreen(Point.Round(new PointF(panelBounds.X + 48, panelBounds.Y + 24))));
				XRLabel created = Assert.IsType<XRLabel>(Assert.Single(panel.Controls.Cast<XRControl>()));
				Assert.Equal(new PointF(0, 12.5f), created.BoundsF.Location);
			}
		}
		[Fact]
		public void VerticalBandsThatFitTheirWidthGetNoVisibleScrollBarAndTheBarGoesWithTheBands() {
			using(OpenDesigner designer = new OpenDesigner()) {
				VerticalHeaderBand header = new VerticalHeaderBand() { Name = "vheader", HeightF = 100, WidthF = 200 };
				VerticalDetailBand detail = new VerticalDetailBand() { Name = "vdetail", HeightF = 100, WidthF = 200 };
				Add(designer, designer.Report, header);
				Add(designer, designer.Report, detail);
				IBandViewInfoService service = ViewService(designer);
				HFluentScrollbar scroll = Assert.Single(service.View.Controls.OfType<HFluentScrollbar>());
				// Bands that fit their width keep a scroll bar that is hidden, and the detail
				// band's scroll offset stays 0.
				Assert.False(scroll.Visible);
				Assert.Equal(0, designer.Panel.GetService<DevExpress.XtraReports.Design.VerticalBandScrolling.IVerticalBandScrollService>().GetScrollOffsetOf(detail));
				// Removing both bands between OnComponentChanging and OnComponentChanged takes the
				// scroll bar off the view and disposes it.
				IComponentChangeService changeService = designer.Panel.GetService<IComponentChangeService>();
				changeService.OnComponentChanging(designer.Report, null);
				designer.Report.Bands.Remove(header);
				designer.Report.Bands.Remove(detail);
				changeService.OnComponentChanged(designer.Report, null, null, null);
				Assert.Empty(service.View.Controls.OfType<HFluentScrollbar>());
				Assert.True(scroll.IsDisposed);
			}
		}
		/// <summary>
		/// Paints through a GraphicsCache onto a bitmap pre-filled with red, so any pixel still red
		/// was not painted. The caller owns and disposes the bitmap.
		/// </summary>
		static Bitmap PaintWith(Size size, Action<DevExpress.Utils.Drawing.GraphicsCache> paint) {
			Bitmap bitmap = new Bitmap(size.Width, size.Height);
			using(Graphics graphics = Graphics.FromImage(bitmap))
			using(DevExpress.Utils.Drawing.GraphicsCache cache = new DevExpress.Utils.Drawing.GraphicsCache(graphics)) {
				graphics.Clear(Color.Red);
				paint(cache);
			}
			return bitmap;
		}
		[Fact]
		public void TheTrayAndEditPanelPaintersFillTheirBoundsInTheirStylesColours() {
			Rectangle bounds = new Rectangle(5, 5, 30, 20);
			DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(null);
			DevExpress.Skins.SkinElement trayElement = DevExpress.Skins.ReportsSkins.GetSkin(lookAndFeel)[DevExpress.Skins.ReportsSkins.SkinComponentTrayBackground];
			// The skin element gets green and navy so the skin painter's fill and fore colour
			// stand apart from the flat painter's SystemColors.Control and the Office 2003 tray
			// colour. The skin fill starts at the bounds' corner (5,5) and leaves (4,5) red.
			trayElement.Color.BackColor = Color.Green;
			trayElement.Color.ForeColor = Color.Navy;
			using(Bitmap bitmap = PaintWith(new Size(40, 30), cache => new ComponentTrayPainterFlat().DrawObject(cache, bounds)))
				Assert.Equal(SystemColors.Control.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
			using(Bitmap bitmap = PaintWith(new Size(40, 30), cache => new ComponentTrayPainterOffice2003().DrawObject(cache, bounds)))
				Assert.Equal(Office2003PaintHelper.Colors.ComponentTrayBackground.ToArgb(), bitmap.GetPixel(20, 15).ToArgb());
			ComponentTrayPainterSkin skinPainter = new ComponentTrayPainterSkin(lookAndFeel);
			using(Bitmap bitmap = PaintWith(new Size(40, 30), cache => skinPainter.DrawObject(cache, bounds))) {
				Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(5, 5).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(4, 5).ToArgb());
			}
			Assert.Equal(Color.Navy, skinPainter.GetForeColor());
			EditPanelViewInfo viewInfo = new EditPanelViewInfo(new Rectangle(10, 10, 20, 10), new System.Drawing.Printing.Margins(2, 2, 2, 2));
			// For the edit panel at (10,10), 20 by 10 with 2-unit margins, the frame colour
			// appears at x=8 and at y=21, x=9 stays unpainted, and the fill is white from x=10.
			using(Bitmap bitmap = PaintWith(new Size(40, 30), cache => new EditPanelPainter().DrawObject(viewInfo, cache))) {
				Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), bitmap.GetPixel(8, 15).ToArgb());
				Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(9, 15).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 15).ToArgb());
				Assert.Equal(SystemColors.ControlDarkDark.ToArgb(), bitmap.GetPixel(15, 21).ToArgb());
			}
		}
		[Fact]
		public void AHotTrackedSmartTagTurnsItsArrowAroundAndAPressedOneKeepsItInTheHotColours() {
			Color hot = Color.FromArgb(215, 226, 244);
			// Each state is painted on an 11 by 11 tag and probed along row 5. Normal shows black
			// at x 0 and 6 with white at 3. Hot tracked with pressed turns x 3 black and x 6 the
			// hot colour. Pressed alone gives the hot colour at 3 and black at 6.
			Func<SmartTagState, Bitmap> paint = state => PaintWith(new Size(11, 11), cache => new SmartTagPainterFlat().DrawObject(new SmartTagViewInfo() { SmartTagRect = new RectangleF(0, 0, 11, 11), SmartTagState = state }, cache));
			using(Bitmap bitmap = paint(SmartTagState.None)) {
				Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(0, 5).ToArgb());
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(3, 5).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(6, 5).ToArgb());
			}
			using(Bitmap bitmap = paint(SmartTagState.HotTracked | SmartTagState.Pressed)) {
				Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(3, 5).ToArgb());
				Assert.Equal(hot.ToArgb(), bitmap.GetPixel(6, 5).ToArgb());
			}
			using(Bitmap bitmap = paint(SmartTagState.Pressed)) {
				Assert.Equal(hot.ToArgb(), bitmap.GetPixel(3, 5).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(6, 5).ToArgb());
			}
		}
	}
}
