/*
 * Checks the ribbon item logics that tie report designer commands to bar items and galleries. Each
 * logic mirrors the current selection by checking gallery values or showing edit values, and
 * writes the picked value back to the selected controls or the report. Some tests build items and
 * logics by hand, calling Init, then UpdateDesignPanel, then OpenReport, and dispose them at the
 * end; others assign a ribbon to an XRDesignRibbonController or show the full ribbon form. Further
 * tests cover items with no matching logic, a saved ribbon that lacks the Scripts group, and the
 * layout the legacy configurator builds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.Sparkline;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;

namespace Tests {
	public class RibbonItemAndGalleryTests {
		/// <summary>
		/// Names the control, adds it to the same parent as the designer's label, and returns it
		/// typed so the caller can keep using it.
		/// </summary>
		static T AddControl<T>(OpenDesigner designer, T control, string name) where T : XRControl {
			control.Name = name;
			designer.Label.Parent.Controls.Add(control);
			return control;
		}
		static void Select(OpenDesigner designer, params object[] components) {
			// Changes the selection through the panel's service, which the item logics follow.
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(components);
		}
		static object[] CheckedTags(IEnumerable<GalleryItem> items) {
			// Tags of the checked items in gallery order. An empty array means nothing is checked,
			// as happens when the selected values are mixed or do not apply.
			return items.Where(item => item.Checked).Select(item => item.Tag).ToArray();
		}
		static GalleryItem ItemOf(IEnumerable<GalleryItem> items, object tag) {
			// Single throws unless exactly one item carries the tag.
			return items.Single(item => Equals(item.Tag, tag));
		}
		[Fact]
		public void RibbonItemLogicsMirrorTheSelectionAndSetTheChosenValues() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRShape shape = AddControl(designer, new XRShape(), "shape");
				XRCharacterComb comb = AddControl(designer, new XRCharacterComb() { CellWidth = 30 }, "comb");
				RibbonControl ribbon = new RibbonControl();
				// Three items built from a command alone; the controller picks a logic for each
				// one when the ribbon is assigned.
				CommandGalleryBarItem shapeGallery = new CommandGalleryBarItem(ReportCommand.ShapeType);
				CommandBarEditItem cellWidth = new CommandBarEditItem(ReportCommand.CharacterCombCellWidth);
				CommandBarItem orientation = new CommandBarItem(ReportCommand.PageOrientation);
				ribbon.Items.AddRange(new BarItem[] { shapeGallery, cellWidth, orientation });
				using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon }) {
					// The panel is set on the controller before the report opens.
					controller.XRDesignPanel = designer.Panel;
					designer.Panel.OpenReport(designer.Report);
					List<GalleryItem> shapes = shapeGallery.Gallery.Groups[0].Items;
					// One gallery item for each shape id the factory knows.
					Assert.Equal(ShapeFactory.ShapeNamesIds.Count(), shapes.Count);
					Select(designer, shape);
					// A new shape shows the ellipse as its only checked item.
					Assert.Equal(new object[] { ShapeId.Ellipse }, CheckedTags(shapes));
					shapeGallery.Gallery.PerformItemClick(ItemOf(shapes, ShapeId.Rectangle));
					Assert.Equal(ShapeId.Rectangle, shape.Shape.ShapeId);
					Assert.Equal(new object[] { ShapeId.Rectangle }, CheckedTags(shapes));
					Select(designer, comb);
					// With a character comb selected no shape value applies, so no item stays
					// checked.
					Assert.Empty(CheckedTags(shapes));
					// The cell width edit shows the comb's 30, and setting 40 writes straight back
					// to the comb.
					Assert.Equal(30f, cellWidth.EditValue);
					cellWidth.EditValue = 40f;
					Assert.Equal(40f, comb.CellWidth);
					bool landscape = designer.Report.Landscape;
					// Clicking the orientation item itself leaves Landscape as it was; the value
					// changes only through its drop-down gallery, as the drop-down test shows.
					orientation.PerformClick();
					Assert.Equal(landscape, designer.Report.Landscape);
				}
				// The using block disposes the controller first, then the ribbon is disposed.
				ribbon.Dispose();
			}
		}
		[Fact]
		public void GalleryChecksAValueOnlyWhenAllSelectedControlsShareIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode first = AddControl(designer, new XRBarCode(), "first");
				XRBarCode second = AddControl(designer, new XRBarCode(), "second");
				// A linear vertical gauge, whose gallery caption joins type and style as "Linear
				// Vertical".
				XRGauge gauge = AddControl(designer, new XRGauge() { ViewType = DashboardGaugeType.Linear, ViewStyle = DashboardGaugeStyle.Vertical }, "gauge");
				CommandGalleryBarItem barCodes = new CommandGalleryBarItem(ReportCommand.BarCodeSymbology);
				CommandGalleryBarItem gauges = new CommandGalleryBarItem(ReportCommand.GaugeViewTypeStyle);
				GalleryItemLogic[] logics = { new BarCodeSymbologyItemLogic(barCodes), new GaugeViewTypeStyleItemLogic(gauges) };
				// Each logic is initialised and then bound to the panel before the report opens.
				foreach(GalleryItemLogic logic in logics) {
					logic.Init();
					logic.UpdateDesignPanel(designer.Panel);
				}
				designer.Panel.OpenReport(designer.Report);
				List<GalleryItem> symbologies = barCodes.Gallery.Groups[0].Items;
				Select(designer, first, second);
				// Both new bar codes share Code128, so that single value is checked.
				Assert.Equal(new object[] { BarCodeSymbology.Code128 }, CheckedTags(symbologies));
				// Picking QR code in the gallery changes the second selected bar code too, not
				// only the first.
				barCodes.Gallery.PerformItemClick(ItemOf(symbologies, BarCodeSymbology.QRCode));
				Assert.Equal(BarCodeSymbology.QRCode, second.Symbology.SymbologyCode);
				// The second bar code is changed while only the first is selected. Selecting both
				// again makes the gallery read their mixed values, and with no shared value
				// nothing is checked.
				Select(designer, first);
				second.Symbology = BarCodeGeneratorFactory.Create(BarCodeSymbology.EAN13);
				Select(designer, first, second);
				Assert.Empty(CheckedTags(symbologies));
				List<GalleryItem> views = gauges.Gallery.Groups[0].Items;
				Select(designer, gauge);
				Assert.Equal("Linear Vertical", views.Single(item => item.Checked).Caption);
				// Clicking Circular Half sets both the gauge's view type and its style, and the
				// check moves to that item.
				gauges.Gallery.PerformItemClick(views.Single(item => item.Caption == "Circular Half"));
				Assert.Equal(Tuple.Create(DashboardGaugeType.Circular, DashboardGaugeStyle.Half), Tuple.Create(gauge.ViewType, gauge.ViewStyle));
				Assert.Equal("Circular Half", views.Single(item => item.Checked).Caption);
				// Logics built by hand are disposed by the test.
				foreach(GalleryItemLogic logic in logics)
					logic.Dispose();
			}
		}
		[Fact]
		public void DropDownGalleriesCheckTheCurrentValueBeforeTheyOpenAndApplyThePickedOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRChart chart = AddControl(designer, new XRChart(), "chart");
				// Two palettes in the chart's repository; Office is expected to be checked before
				// any pick.
				chart.PaletteRepository.Add("Office", new Palette("Office"));
				chart.PaletteRepository.Add("Grayscale", new Palette("Grayscale"));
				XRLabel other = AddControl(designer, new XRLabel() { BorderWidth = 2 }, "other");
				// Both labels start with border width 2, so they share one value.
				designer.Label.BorderWidth = 2;
				RibbonControl ribbon = new RibbonControl();
				CommandBarItem orientationItem = new CommandBarItem(ReportCommand.PageOrientation);
				CommandBarItem widthItem = new CommandBarItem(ReportCommand.BorderWidth);
				CommandBarItem pieItem = new CommandBarItem(ReportCommand.ChartAddSeriesViewPieAndDoughnut);
				CommandBarItem paletteItem = new CommandBarItem(ReportCommand.ChartPaletteName);
				// Sub-item logics open a drop-down gallery from a plain bar item and are given the
				// ribbon that hosts it.
				GallerySubItemLogic[] logics = { new PageOrientationItemLogic(orientationItem, ribbon), new BorderWidthItemLogic(widthItem, ribbon),
					new PieDoughnutSeriesViewItemLogic(pieItem, ribbon), new ChartPalleteNameItemLogic(paletteItem, ribbon) };
				foreach(GallerySubItemLogic logic in logics) {
					logic.Init();
					logic.UpdateDesignPanel(designer.Panel);
				}
				designer.Panel.OpenReport(designer.Report);
				// The click opens the drop-down, whose check reflects the report's current
				// Portrait orientation.
				orientationItem.PerformClick();
				List<GalleryItem> orientations = logics[0].GalleryDropDown.Gallery.Groups[0].Items;
				Assert.Equal(new object[] { PageOrientation.Portrait }, CheckedTags(orientations));
				// Picking Landscape sets the report's Landscape flag and moves the check.
				logics[0].GalleryDropDown.Gallery.PerformItemClick(ItemOf(orientations, PageOrientation.Landscape));
				Assert.True(designer.Report.Landscape);
				Assert.Equal(new object[] { PageOrientation.Landscape }, CheckedTags(orientations));
				List<GalleryItem> widths = logics[1].GalleryDropDown.Gallery.Groups[0].Items;
				Select(designer, designer.Label, other);
				// Each click reads the selection again. With widths 2 and 2 the value 2 is
				// checked; after the second label changes to 3, the next click checks nothing.
				widthItem.PerformClick();
				Assert.Equal(new object[] { 2f }, CheckedTags(widths));
				other.BorderWidth = 3;
				widthItem.PerformClick();
				Assert.Empty(CheckedTags(widths));
				Select(designer, chart);
				// The pie gallery holds exactly Pie, then Doughnut. Clicking index 1 leaves the
				// chart with a single series whose view is a doughnut.
				pieItem.PerformClick();
				InDropDownGallery pies = logics[2].GalleryDropDown.Gallery;
				Assert.Equal(new object[] { ViewType.Pie, ViewType.Doughnut }, pies.Groups[0].Items.Select(item => item.Tag).ToArray());
				pies.PerformItemClick(pies.Groups[0].Items[1]);
				Assert.Equal(ViewType.Doughnut, chart.Series.Cast<Series>().Single().View);
				paletteItem.PerformClick();
				InDropDownGallery palettes = logics[3].GalleryDropDown.Gallery;
				Assert.Equal(new object[] { "Office" }, CheckedTags(palettes.Groups[0].Items));
				// Picking Grayscale writes its name to the chart's PaletteName.
				palettes.PerformItemClick(ItemOf(palettes.Groups[0].Items, "Grayscale"));
				Assert.Equal("Grayscale", chart.PaletteName);
				foreach(GallerySubItemLogic logic in logics)
					logic.Dispose();
				ribbon.Dispose();
			}
		}
		[Fact]
		public void StyleGalleryListsTheStylesOfTheOpenReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.StyleSheet.Add(new XRControlStyle() { Name = "Title" });
				designer.Report.StyleSheet.Add(new XRControlStyle() { Name = "Body" });
				designer.Label.StyleName = "Body";
				CommandGalleryBarItem styles = new CommandGalleryBarItem(ReportCommand.StyleName);
				StyleNameGalleryItemLogic logic = new StyleNameGalleryItemLogic(styles);
				logic.Init();
				// Before a panel is bound, the gallery has no items.
				Assert.Empty(styles.Gallery.Groups[0].Items);
				logic.UpdateDesignPanel(designer.Panel);
				designer.Panel.OpenReport(designer.Report);
				// Once the report opens, the gallery lists its styles by name in style sheet
				// order.
				Assert.Equal(new[] { "Title", "Body" }, styles.Gallery.Groups[0].Items.Select(item => item.Caption).ToArray());
				Select(designer, designer.Label);
				// The selected label's StyleName decides which item is checked.
				Assert.Equal(new object[] { "Body" }, CheckedTags(styles.Gallery.Groups[0].Items));
				logic.Dispose();
			}
		}
		[Fact]
		public void ItemsLogicRefusesACommandItemItHasNoLogicFor() {
			RibbonControl ribbon = new RibbonControl();
			ribbon.Pages.Add(new XRViewRibbonPage());
			// An edit item bound to Copy, a command with no edit logic.
			ribbon.Items.Add(new CommandBarEditItem(ReportCommand.Copy));
			using(XRDesignRibbonController controller = new XRDesignRibbonController()) {
				// Assigning the ribbon throws. Assert.Throws matches only the exact Exception
				// type, not a subclass, and the message names the item kind and the command.
				Exception error = Assert.Throws<Exception>(() => controller.RibbonControl = ribbon);
				Assert.Equal("Missing Edit logic for Copy", error.Message);
			}
			ribbon.Dispose();
		}
		[Fact]
		public void RibbonSavedWithoutScriptsGetsTheScriptsGroupOnce() {
			using(OpenDesigner designer = new OpenDesigner()) {
				RibbonControl ribbon = new RibbonControl();
				// A design page saved with only an Edit group and no Scripts group.
				XRDesignRibbonPage designPage = new XRDesignRibbonPage();
				designPage.Groups.Add(new XRDesignRibbonPageGroup() { Kind = XRDesignRibbonPageGroupKind.Edit });
				ribbon.Pages.Add(designPage);
				using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon }) {
					// Assigning the ribbon appends a Scripts group as the page's last group, and
					// that group holds a single Scripts item.
					XRDesignRibbonPageGroup scripts = designPage.Groups.Cast<XRDesignRibbonPageGroup>().Last();
					Assert.Equal(XRDesignRibbonPageGroupKind.Scripts, scripts.Kind);
					BarItem scriptsItem = scripts.ItemLinks.Single();
					Assert.Equal("Scripts", scriptsItem.Caption);
					controller.XRDesignPanel = designer.Panel;
					List<ReportCommand> handled = new List<ReportCommand>();
					// The recorder accepts every command, so the click's only effect here is the
					// recorded ShowScriptsTab.
					designer.Panel.AddCommandHandler(new CommandRecorder(handled));
					scriptsItem.PerformClick();
					Assert.Equal(new[] { ReportCommand.ShowScriptsTab }, handled.ToArray());
				}
				// A second controller on the same ribbon adds no items and no group, so the page
				// still has only its Edit and Scripts groups.
				int itemCount = ribbon.Items.Count;
				using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon })
					Assert.Equal(itemCount, ribbon.Items.Count);
				Assert.Equal(2, designPage.Groups.Count);
				ribbon.Dispose();
			}
		}
		[Fact]
		public void LegacyRibbonHasOneDesignPageAHiddenToolboxShortcutsAndAnApplicationMenu() {
			RibbonControl ribbon = new RibbonControl();
			new LegacyXRDesignRibbonControllerConfigurator(ribbon, null).Configure();
			RibbonPage designPage = ribbon.Pages.Cast<RibbonPage>().Single();
			// The single design page holds eight groups in this order, with Scripts last.
			Assert.Equal(new[] { XRDesignRibbonPageGroupKind.Report, XRDesignRibbonPageGroupKind.Edit, XRDesignRibbonPageGroupKind.Font, XRDesignRibbonPageGroupKind.Alignment,
				XRDesignRibbonPageGroupKind.SizeAndLayout, XRDesignRibbonPageGroupKind.Zoom, XRDesignRibbonPageGroupKind.View, XRDesignRibbonPageGroupKind.Scripts },
				designPage.Groups.Cast<XRDesignRibbonPageGroup>().Select(group => group.Kind).ToArray());
			// Index 2 is the Font group, which carries the font name edit.
			Assert.Contains(designPage.Groups[2].ItemLinks, item => item is CommandBarEditItem && ((CommandBarEditItem)item).Command == ReportCommand.FontName);
			RibbonPageCategory toolbox = ribbon.PageCategories.OfType<XRToolboxPageCategory>().Single();
			// The toolbox category starts hidden and holds a single toolbox page.
			Assert.False(toolbox.Visible);
			Assert.IsType<XRToolboxRibbonPage>(toolbox.Pages.Cast<RibbonPage>().Single());
			CommandBarItem copy = ribbon.Items.OfType<CommandBarItem>().Single(item => item.Command == ReportCommand.Copy);
			Assert.Equal(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C, copy.ItemShortcut.Key);
			// The application menu lists New, Open and Save in that order.
			Assert.Equal(new[] { ReportCommand.NewReport, ReportCommand.OpenFile, ReportCommand.SaveFile },
				ribbon.ApplicationButtonDropDownControl.ItemLinks.Cast<CommandBarItem>().Select(item => item.Command).ToArray());
			// The configured ribbon already has its Scripts group, so the updater finds nothing to
			// add.
			Assert.False(LegacyScriptsRibbonUpdater.NeedsUpdating(ribbon));
			ribbon.Dispose();
		}
		[Fact]
		public void RibbonFormAttachesItsItemLogicsBeforeTheReportLoads() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode(), "barCode");
				designer.Tool.ShowRibbonDesigner();
				XRDesignRibbonForm form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
				CommandGalleryBarItem symbologies = new CommandGalleryBarItem(ReportCommand.BarCodeSymbology);
				// The ribbon is detached and given a symbology item, then attached, detached and
				// attached again.
				form.RibbonController.RibbonControl = null;
				form.RibbonControl.Items.Add(symbologies);
				form.RibbonController.RibbonControl = form.RibbonControl;
				form.RibbonController.RibbonControl = null;
				form.RibbonController.RibbonControl = form.RibbonControl;
				// After two attachments the gallery still holds one item per symbology value, so
				// re-attaching does not add the items twice.
				Assert.Equal(Enum.GetValues(typeof(BarCodeSymbology)).Length, symbologies.Gallery.Groups.Single().Items.Count);
				// The logic attached before OpenReport still follows the selection in the loaded
				// report and checks Code128 for the new bar code.
				form.OpenReport(designer.Report);
				form.DesignMdiController.ActiveDesignPanel.GetService<ISelectionService>().SetSelectedComponents(new object[] { barCode });
				Assert.Equal(new object[] { BarCodeSymbology.Code128 }, CheckedTags(symbologies.Gallery.Groups[0].Items));
			}
		}
		[Fact]
		public void RibbonFormOffersGalleriesAndEditorsThatFollowTheSelectedControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode(), "barCode");
				XRCharacterComb comb = AddControl(designer, new XRCharacterComb(), "comb");
				designer.Tool.ShowRibbonDesigner();
				XRDesignRibbonForm form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
				ISelectionService selection = form.DesignMdiController.ActiveDesignPanel.GetService<ISelectionService>();
				// The bar code page category holds the symbology gallery as the only link in the
				// first group of its first page.
				RibbonPageCategory barCodeCategory = form.RibbonControl.PageCategories.OfType<XRBarCodeRibbonPageCategory>().Single();
				CommandGalleryBarItem symbologies = (CommandGalleryBarItem)barCodeCategory.Pages[0].Groups[0].ItemLinks.Single();
				selection.SetSelectedComponents(new object[] { barCode });
				// Selecting a bar code makes its category visible.
				Assert.True(barCodeCategory.Visible);
				Assert.Equal(new object[] { BarCodeSymbology.Code128 }, CheckedTags(symbologies.Gallery.Groups[0].Items));
				symbologies.Gallery.PerformItemClick(ItemOf(symbologies.Gallery.Groups[0].Items, BarCodeSymbology.QRCode));
				Assert.Equal(BarCodeSymbology.QRCode, barCode.Symbology.SymbologyCode);
				CommandBarEditItem cellWidth = form.RibbonControl.PageCategories.OfType<XRCharacterCombRibbonPageCategory>().Single().Pages[0].Groups[0].ItemLinks
					.OfType<CommandBarEditItem>().Single(item => item.Command == ReportCommand.CharacterCombCellWidth);
				selection.SetSelectedComponents(new object[] { comb });
				// A new character comb shows a cell width of 25, and setting 30 writes back to the
				// comb.
				Assert.Equal(25f, cellWidth.EditValue);
				cellWidth.EditValue = 30f;
				Assert.Equal(30f, comb.CellWidth);
				CommandBarEditItem language = form.RibbonControl.Items.OfType<CommandBarEditItem>().Single(item => item.Command == ReportCommand.Language);
				// The language lookup edit has a data source with at least one entry.
				Assert.NotEmpty((System.Collections.IEnumerable)((DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit)language.Edit).DataSource);
			}
		}
		/// <summary>
		/// Command handler that adds each command it receives to the shared list and reports every
		/// command as one it can handle, leaving useNextHandler untouched.
		/// </summary>
		sealed class CommandRecorder : ICommandHandler {
			readonly List<ReportCommand> handled;
			public CommandRecorder(List<ReportCommand> handled) {
				this.handled = handled;
			}
			public void HandleCommand(ReportCommand command, object[] args) {
				handled.Add(command);
			}
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
				return true;
			}
		}
	}
}
