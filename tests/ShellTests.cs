/*
 * Exercises the report designer's shell with xUnit facts. It covers the dock panels of the design
 * form, the ribbon form and its controller, saved form layouts, default report settings, the image
 * storages, the property-grid editors, the page gallery item logic and user settings. Most facts
 * open a designer through OpenDesigner inside a using block and reach its panels and services
 * through designer.Tool and designer.Panel. DockPanel resolves one dock panel by type, and
 * RecordingHandler is attached to a design panel to capture which commands reach it. The facts
 * that toggle script permission or the UI culture put the old value back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Localization.Native;
using DevExpress.XtraReports.Security;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserConfiguration;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.UserDesigner.Native.PropertyGrid;
using Xunit;

namespace Tests {
	public class ShellTests {
		/// <summary>
		/// Returns the dock panel of type T from the design form's dock manager. Single throws when
		/// there is none or more than one, so every caller also checks that exactly one panel of
		/// that type exists.
		/// </summary>
		static T DockPanel<T>(OpenDesigner designer) where T : TypedDesignDockPanel {
			return designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<T>().Single();
		}
		[Fact]
		public void DesignFormDocksToolWindowsThatFollowTheOpenReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignDockManager dockManager = designer.Tool.DesignForm.DesignDockManager;
				// OR-ing each panel's PanelType into one flag value must give All, so every panel
				// kind is present at least once. The fold starts from None, so an empty panel list
				// would fail here.
				Assert.Equal(DesignDockPanelType.All,
					dockManager.GetDesignDockPanels().Aggregate(DesignDockPanelType.None, (all, panel) => all | panel.PanelType));
				// Every panel is bound to the design panel the designer opened, and every panel
				// starts out visible.
				Assert.All(dockManager.GetDesignDockPanels(), panel => {
					Assert.Same(designer.Panel, panel.XRDesignPanel);
					Assert.True(panel.Visible);
				});
				Assert.Equal("Report Explorer Dock Panel", DockPanel<ReportExplorerDockPanel>(designer).Text);
			}
		}
		[Fact]
		public void HiddenPanelsOverloadHidesJustThosePanels() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The second argument names the panels to hide. Only ReportExplorer and ErrorList
				// go hidden while Group and Sort stays visible, and SetWindowVisibility with All
				// shows them all again.
				designer.Tool.ShowDesigner(null, DesignDockPanelType.ReportExplorer | DesignDockPanelType.ErrorList);
				Assert.False(DockPanel<ReportExplorerDockPanel>(designer).Visible);
				Assert.False(DockPanel<ErrorListDockPanel>(designer).Visible);
				Assert.True(DockPanel<GroupAndSortDockPanel>(designer).Visible);
				designer.Tool.DesignForm.SetWindowVisibility(DesignDockPanelType.All, true);
				Assert.True(DockPanel<ErrorListDockPanel>(designer).Visible);
			}
		}
		[Fact]
		public void ErrorListPanelIsEnabledOnlyWhileScriptsAreAllowed() {
			try {
				// ScriptsAreDisabled is a static switch, so it is reset in finally. Without that,
				// later facts would keep seeing a disabled error list.
				ScriptPermissionManager.ScriptsAreDisabled = true;
				using(OpenDesigner designer = new OpenDesigner())
					Assert.False(DockPanel<ErrorListDockPanel>(designer).Enabled);
			} finally {
				ScriptPermissionManager.ScriptsAreDisabled = false;
			}
			// A designer opened after the reset shows the error list enabled again.
			using(OpenDesigner designer = new OpenDesigner())
				Assert.True(DockPanel<ErrorListDockPanel>(designer).Enabled);
		}
		[Fact]
		public void ReportExplorerShowsTheReportTreeAndSyncsTheSelection() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignReportExplorer explorer = DockPanel<ReportExplorerDockPanel>(designer).Controls.OfType<XRDesignReportExplorer>().Single();
				TreeNode reportNode = explorer.Nodes.Cast<TreeNode>().Single();
				Assert.Same(designer.Report, reportNode.Tag);
				// Two levels below the single root node, in the first branch, sits the node
				// captioned "label".
				TreeNode labelNode = reportNode.Nodes[0].Nodes[0];
				Assert.Equal("label", labelNode.Text);
				ISelectionService selection = designer.Panel.GetService<ISelectionService>();
				// Selection flows both ways. Picking a tree node makes its component the primary
				// selection, and setting the selection service's components moves the tree's
				// selected node.
				explorer.SelectedNode = labelNode;
				Assert.Same(designer.Label, selection.PrimarySelection);
				selection.SetSelectedComponents(new object[] { designer.Report });
				Assert.Same(reportNode, explorer.SelectedNode);
			}
		}
		[Fact]
		public void GroupAndSortListsTheGroupHeaderBandsAsTheyAreAdded() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignGroupAndSort groupAndSort = DockPanel<GroupAndSortDockPanel>(designer).Controls.OfType<XRDesignGroupAndSort>().Single();
				// The list starts empty. Adding the band to the report's bands and registering it
				// in the host container makes it the only item.
				Assert.Empty(groupAndSort.Items);
				GroupHeaderBand group = new GroupHeaderBand() { Name = "group" };
				designer.Report.Bands.Add(group);
				designer.Host.Container.Add(group, "group");
				Assert.Same(group, groupAndSort.Items.Cast<object>().Single());
			}
		}
		[Fact]
		public void PropertyGridShowsTheSelectedComponentsAndServesThePanel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignPropertyGrid grid = DockPanel<PropertyGridDockPanel>(designer).Controls.OfType<XRDesignPropertyGrid>().Single();
				// Selection set through the service feeds the property grid, whose rows then
				// include the label's Text property.
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label });
				Assert.Equal(new object[] { designer.Label }, grid.PropertyGrid.SelectedObjects);
				Assert.Contains(grid.PropertyGrid.PropertyGridControl.Rows, row => row.Name == "Text");
				IPropertyGridService service = designer.Panel.GetService<IPropertyGridService>();
				Assert.Same(designer.Label, service.SelectedObject);
				// Opening another report drops the label from the grid and replaces the panel's
				// IPropertyGridService instance, so a service reference held across OpenReport no
				// longer matches the panel's current one.
				designer.Tool.DesignForm.OpenReport(new XtraReport() { Name = "other" });
				Assert.Empty(grid.PropertyGrid.SelectedObjects.OfType<XRLabel>());
				Assert.NotSame(service, designer.Panel.GetService<IPropertyGridService>());
			}
		}
		/// <summary>
		/// Command handler that accepts every command except Paste and records each handled command
		/// in Handled, with its argument array at the same index in Args. It leaves useNextHandler
		/// as passed.
		/// </summary>
		sealed class RecordingHandler : ICommandHandler {
			public readonly List<ReportCommand> Handled = new List<ReportCommand>();
			public readonly List<object[]> Args = new List<object[]>();
			public void HandleCommand(ReportCommand command, object[] args) {
				Handled.Add(command);
				Args.Add(args);
			}
			public bool CanHandleCommand(ReportCommand command, ref bool useNextHandler) {
				return command != ReportCommand.Paste;
			}
		}
		[Fact]
		public void RibbonDesignerBuildsItsPagesAndSendsItemClicksToThePanel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The ErrorList panel passed here is hidden in the ribbon form. The MDI
				// controller's active panel and the ribbon controller's panel are the same
				// instance and show the designer's report.
				designer.Tool.ShowRibbonDesigner(null, DesignDockPanelType.ErrorList);
				XRDesignRibbonForm form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
				XRDesignPanel panel = form.DesignMdiController.ActiveDesignPanel;
				Assert.Same(designer.Report, panel.Report);
				Assert.Same(panel, form.RibbonController.XRDesignPanel);
				Assert.False(form.DesignDockManager.GetDesignDockPanels().OfType<ErrorListDockPanel>().Single().Visible);
				// The pages come in this order, and the View page lists Localization before Bands,
				// with an SVG image on its first group.
				Assert.Equal(new[] { "Home", "Layout", "Page", "View", "Scripts" }, form.RibbonControl.Pages.Select(page => page.Text));
				RibbonPage viewPage = form.RibbonControl.Pages.OfType<XRViewRibbonPage>().Single();
				Assert.Equal(new[] { XRDesignRibbonPageGroupKind.Localization, XRDesignRibbonPageGroupKind.Bands }, viewPage.Groups.Cast<XRDesignRibbonPageGroup>().Select(group => group.Kind).ToArray());
				Assert.NotNull(viewPage.Groups[0].ImageOptions.DefaultSvgImage);
				RecordingHandler handler = new RecordingHandler();
				panel.AddCommandHandler(handler);
				// Copy and Paste ribbon items are clicked, but only Copy lands in Handled because
				// RecordingHandler refuses Paste in CanHandleCommand.
				foreach(ReportCommand command in new[] { ReportCommand.Copy, ReportCommand.Paste })
					form.RibbonControl.Items.OfType<CommandBarItem>().First(item => item.Command == command).PerformClick();
				Assert.Equal(new[] { ReportCommand.Copy }, handler.Handled.ToArray());
			}
		}
		[Fact]
		public void ContextualCategoryShowsWhileAControlOfItsKindIsSelected() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Tool.ShowRibbonDesigner();
				XRDesignRibbonForm form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
				ISelectionService selection = form.DesignMdiController.ActiveDesignPanel.GetService<ISelectionService>();
				RibbonPageCategory labelCategory = form.RibbonControl.PageCategories.OfType<XRLabelRibbonPageCategory>().Single();
				// The contextual category follows the selection. Selecting the label shows the
				// label category and puts its first page among the visible pages while the chart
				// category stays hidden. Selecting the report hides the label category again.
				selection.SetSelectedComponents(new object[] { designer.Label });
				Assert.True(labelCategory.Visible);
				Assert.False(form.RibbonControl.PageCategories.OfType<XRChartRibbonPageCategory>().Single().Visible);
				Assert.Contains(labelCategory.Pages[0], form.RibbonControl.VisiblePages);
				selection.SetSelectedComponents(new object[] { designer.Report });
				Assert.False(labelCategory.Visible);
			}
		}
		[Fact]
		public void RibbonSavedWithoutLocalizationAndBandsGroupsIsUpdatedOnce() {
			RibbonControl ribbon = new RibbonControl();
			XRViewRibbonPage viewPage = new XRViewRibbonPage();
			// The View page starts with just Show and Zoom. Assigning the ribbon to a controller
			// inserts Bands, then Localization, between them, giving Show, Bands, Localization,
			// Zoom, and the Localization group gets its caption.
			viewPage.Groups.Add(new XRDesignRibbonPageGroup() { Kind = XRDesignRibbonPageGroupKind.Show });
			viewPage.Groups.Add(new XRDesignRibbonPageGroup() { Kind = XRDesignRibbonPageGroupKind.Zoom });
			ribbon.Pages.Add(viewPage);
			using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon }) {
				Assert.Equal(new[] { XRDesignRibbonPageGroupKind.Show, XRDesignRibbonPageGroupKind.Bands, XRDesignRibbonPageGroupKind.Localization, XRDesignRibbonPageGroupKind.Zoom },
					viewPage.Groups.Cast<XRDesignRibbonPageGroup>().Select(group => group.Kind).ToArray());
				Assert.Equal("Localization", viewPage.Groups[2].Text);
			}
			// A second controller on the same ribbon adds no items and no groups: the item count
			// stays as recorded and the group count stays at 4, so the update happens once.
			int itemCount = ribbon.Items.Count;
			using(XRDesignRibbonController controller = new XRDesignRibbonController() { RibbonControl = ribbon })
				Assert.Equal(itemCount, ribbon.Items.Count);
			Assert.Equal(4, viewPage.Groups.Count);
			ribbon.Dispose();
		}
		[Fact]
		public void FormLayoutRestoresTheDockPanelsAsSaved() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignForm form = (XRDesignForm)designer.Tool.DesignForm;
				DesignFormLayout layout = new DesignFormLayout(form);
				// Group and Sort is hidden before saving, and the saved dock layout text names
				// that panel. After every panel is shown again, RestoreFormLayout hides Group and
				// Sort once more while the explorer stays visible.
				form.SetWindowVisibility(DesignDockPanelType.GroupAndSort, false);
				layout.SaveFormLayout();
				Assert.Contains("Group And Sort Dock Panel", layout.DockManagerLayout);
				form.SetWindowVisibility(DesignDockPanelType.All, true);
				layout.RestoreFormLayout();
				Assert.False(DockPanel<GroupAndSortDockPanel>(designer).Visible);
				Assert.True(DockPanel<ReportExplorerDockPanel>(designer).Visible);
			}
		}
		[Fact]
		public void DefaultReportFollowsTheUsersReportSettings() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRDesignMdiController controller = designer.Tool.DesignForm.DesignMdiController;
				controller.ReportSettings.Landscape = true;
				// Margins takes left, right, top and bottom, so 40 and 60 become the heights of
				// the default report's top and bottom margin bands.
				controller.ReportSettings.Margins = new Margins(30, 30, 40, 60);
				ReportTypeService service = (ReportTypeService)controller.GetService(typeof(ReportTypeService));
				XtraReport report = service.GetDefaultReport();
				Assert.True(report.Landscape);
				Assert.Equal(40, report.Bands[BandKind.TopMargin].HeightF);
				Assert.Equal(60, report.Bands[BandKind.BottomMargin].HeightF);
				// The default report is handed back outside an update block.
				Assert.False(report.IsUpdating);
				// GetType returns XtraReport for itself and throws ArgumentOutOfRangeException for
				// string.
				Assert.Same(typeof(XtraReport), service.GetType(typeof(XtraReport)));
				Assert.Throws<ArgumentOutOfRangeException>(() => service.GetType(typeof(string)));
			}
		}
		[Fact]
		public void BarProviderHidesTheItemLinksOfABar() {
			Bar bar = new Bar();
			// The provider is registered for this bar instance only. It removes ItemLinks from the
			// described properties while others such as BarName remain.
			TypeDescriptor.AddProvider(new NonserializedBarProvider(bar), bar);
			PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(bar);
			Assert.Null(properties["ItemLinks"]);
			Assert.NotNull(properties["BarName"]);
		}
		[Fact]
		public void ScriptsItemShowsTheSuffixOnlyOnNonEnglishUIs() {
			// The thread's UI culture is saved so finally can restore it, keeping the switch from
			// leaking into other facts run on this thread.
			CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
			try {
				// Under de-DE the item text adds the display name in parentheses after three
				// spaces. Under en-US it is the bare event name, yet both items compare equal, so
				// equality ignores that suffix.
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
				ScriptsComboBoxItem item = ScriptsComboBoxItem.Create(new XRScriptsBase(), "OnBeforePrint");
				Assert.Equal("OnBeforePrint   (Before Print)", item.ToString());
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
				ScriptsComboBoxItem english = ScriptsComboBoxItem.Create(new XRScriptsBase(), "OnBeforePrint");
				Assert.Equal("OnBeforePrint", english.ToString());
				Assert.Equal(item, english);
			} finally {
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}
		[Fact]
		public void IconStorageGivesTheToolboxIconOfAControlTypeOncePerSize() {
			IconStorage storage = new IconStorage();
			IconImage svg = storage.GetIconImage(typeof(XRLabel), ImageSize.Size16);
			Assert.True(svg.IsSvg);
			Assert.Contains("<svg", svg.SvgImage.Document);
			// The same storage returns the same SVG instance for a repeated type and size. A new
			// storage asked with false as the third argument gives a bitmap 24 pixels wide for
			// Size24.
			Assert.Same(svg, storage.GetIconImage(typeof(XRLabel), ImageSize.Size16));
			IconImage bitmap = new IconStorage().GetIconImage(typeof(XRLabel), ImageSize.Size24, false);
			Assert.False(bitmap.IsSvg);
			Assert.Equal(24, bitmap.Image.Width);
		}
		[Fact]
		public void PropertyGridKeepsOneDateEditorPerDateType() {
			using(PropertyGridEditorCollection editors = new PropertyGridEditorCollection()) {
				RepositoryItem dateEditor = editors.GetRepositoryItem(typeof(DateTime));
				Assert.IsType<RepositoryItemDateEdit>(dateEditor);
				// The DateTime editor is kept and returned again on the second call.
				// Range<DateTime> gets a range editor, and a type without an editor, such as
				// string, gives null.
				Assert.Same(dateEditor, editors.GetRepositoryItem(typeof(DateTime)));
				Assert.IsType<RepositoryItemDateRangeEdit>(editors.GetRepositoryItem(typeof(Range<DateTime>)));
				Assert.Null(editors.GetRepositoryItem(typeof(string)));
			}
		}
		[Fact]
		public void ComponentItemShowsTheNameAndTypeOfTheComponentOrOfTheChartElement() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The combo text is the component name, three spaces, then a type name; for the
				// second item the type part is String.
				Assert.Equal("label   XRLabel", new ComponentComboBoxItem(designer.Label).ToString());
				Assert.Equal("Series 1   String", new ComponentComboBoxItem(new FakeComponent("Series 1")).ToString());
			}
		}
		[Fact]
		public void ImageStoragesGiveTheIconsOfReportObjectsBandsMenusAndShapes() {
			using(OpenDesigner designer = new OpenDesigner()) {
				int labelIndex = ReportObjectImageStorage.GetImageIndex(designer.Label);
				// Passing true yields a different index from the plain label icon, and that index
				// holds an SvgImage. The type overload agrees with the instance overload.
				int boundIndex = ReportObjectImageStorage.GetImageIndex(designer.Label, true);
				Assert.Equal(labelIndex, ReportObjectImageStorage.GetImageIndex(typeof(XRLabel)));
				Assert.NotEqual(labelIndex, boundIndex);
				Assert.IsType<SvgImage>(ReportObjectImageStorage.ImageCollection[boundIndex]);
				Assert.Equal(new Size(16, 16), SurfaceImageStorage.GetBandImage(typeof(DetailBand), false).Size);
				// For XtraReport the second argument makes no difference, since both calls return
				// the same image instance.
				Assert.Same(SurfaceImageStorage.GetBandImage(typeof(XtraReport), true), SurfaceImageStorage.GetBandImage(typeof(XtraReport), false));
				Assert.True(ContextMenuImageStorage.GetImage("Cut").IsSvg);
				Assert.Same(ContextMenuImageStorage.GetImage("ViewCode"), ContextMenuImageStorage.GetImage("ViewCode"));
				// An unknown image name throws ArgumentException, while a known one is returned as
				// the same instance each time.
				Assert.Throws<ArgumentException>(() => ContextMenuImageStorage.GetImage("NoSuchImage"));
				// The shape collection holds one image per ShapeId value.
				Assert.Equal(Enum.GetValues(typeof(ShapeId)).Length, ShapeImageStorage.SvgImageCollection.Count);
			}
		}
		[Fact]
		public void LanguagePickerShowsThePanelsLanguageAndSendsTheChosenOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				CommandBarEditItem item = new CommandBarEditItem(ReportCommand.Language) { Edit = new RepositoryItemLookUpEdit() };
				LocalizationLanguageItemLogic logic = new LocalizationLanguageItemLogic(item);
				// Init fills the lookup editor with culture items that include de-DE. Once the
				// logic is bound to the panel and a report is opened, the item shows the
				// localization service's language.
				logic.Init();
				Assert.Contains((IList<CultureItem>)((RepositoryItemLookUpEdit)item.Edit).DataSource, culture => culture.Name == "de-DE");
				logic.UpdateDesignPanel(designer.Panel);
				designer.Panel.OpenReport(designer.Report);
				Assert.Equal(designer.Panel.GetService<ILocalizationService>().Language, item.EditValue);
				RecordingHandler handler = new RecordingHandler();
				designer.Panel.AddCommandHandler(handler);
				// Editing the value routes ReportCommand.Language to the panel's command handlers.
				item.EditValue = "de-DE";
				Assert.Equal(new[] { ReportCommand.Language }, handler.Handled.ToArray());
				logic.Dispose();
			}
		}
		[Fact]
		public void PaperSizeGalleryChecksTheReportsPaperAndRunsThePageCommands() {
			using(OpenDesigner designer = new OpenDesigner()) {
				CommandBarItem item = new CommandBarItem(ReportCommand.PageSize);
				PageSizeItemLogic logic = new PageSizeItemLogic(item, new RibbonControl());
				logic.Init();
				GalleryDropDown dropDown = logic.GalleryDropDown;
				List<GalleryItem> items = dropDown.Gallery.Groups[0].Items;
				// The first gallery group holds eight paper sizes, described in inches, such as
				// 8.5" x 11" for the first. After the report switches to tenths of a millimetre
				// and the panel is bound, the descriptions end in " mm".
				Assert.Equal(8, items.Count);
				Assert.Equal("8.5\" x 11\"", items[0].Description);
				designer.Report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
				designer.Report.PaperKind = PaperKind.A4;
				logic.UpdateDesignPanel(designer.Panel);
				designer.Panel.OpenReport(designer.Report);
				Assert.EndsWith(" mm", items[0].Description);
				item.PerformClick();
				// After the click only the entry tagged with the report's PaperKind, A4, is
				// checked.
				Assert.Equal(new object[] { PaperKind.A4 }, items.Where(i => i.Checked).Select(i => i.Tag).ToArray());
				RecordingHandler handler = new RecordingHandler();
				designer.Panel.AddCommandHandler(handler);
				// The third gallery entry sends PageSize with PaperKind.Legal as its first
				// argument, and the drop-down's single link sends PageSetup. RecordingHandler
				// keeps them in that order.
				dropDown.Gallery.PerformItemClick(items[2]);
				dropDown.ItemLinks.Single().PerformClick();
				Assert.Equal(new[] { ReportCommand.PageSize, ReportCommand.PageSetup }, handler.Handled.ToArray());
				Assert.Equal(PaperKind.Legal, handler.Args[0][0]);
				logic.Dispose();
			}
		}
		[Fact]
		public void MarginsGalleryOffersFourMarginsAndCustomMargins() {
			using(OpenDesigner designer = new OpenDesigner()) {
				PageMarginsItemLogic logic = new PageMarginsItemLogic(new CommandBarItem(ReportCommand.PageMargins), new RibbonControl());
				logic.Init();
				GalleryDropDown dropDown = logic.GalleryDropDown;
				// The gallery offers Normal, Narrow, Moderate and Wide, and Narrow's description
				// gives half an inch on every side.
				Assert.Equal(new[] { "Normal", "Narrow", "Moderate", "Wide" }, dropDown.Gallery.Groups[0].Items.Select(i => i.Caption).ToArray());
				Assert.Equal("Top: 0.5\" Bottom: 0.5\" Left: 0.5\" Right: 0.5\"", dropDown.Gallery.Groups[0].Items[1].Description);
				logic.UpdateDesignPanel(designer.Panel);
				RecordingHandler handler = new RecordingHandler();
				designer.Panel.AddCommandHandler(handler);
				// The single link below the gallery is the custom-margins entry and sends
				// PageSetup.
				dropDown.ItemLinks.Single().PerformClick();
				Assert.Equal(new[] { ReportCommand.PageSetup }, handler.Handled.ToArray());
				logic.Dispose();
			}
		}
		[Fact]
		public void ComponentLogicGoesToTheControlParameterOrFallbackHandler() {
			// Switch sends an XRControl to the first delegate, a Parameter to the second and any
			// other component to the third. With no third delegate, another component yields
			// default, here null.
			Func<IComponent, string> route = component => ComponentLogicSelector.Switch(component, control => "control", parameter => "parameter", other => "other");
			Assert.Equal(new[] { "control", "parameter", "other" }, new IComponent[] { new XRLabel(), new Parameter(), new Component() }.Select(route).ToArray());
			Assert.Null(ComponentLogicSelector.Switch<string>(new Component(), control => "control", parameter => "parameter"));
		}
		[Fact]
		public void UserSettingsKeepTypedValuesForEveryDesignerOfTheProgram() {
			// Each call uses a new UserSettingsService, so a stored value outlives the instance
			// that wrote it, keeps its bool type, and an unknown key makes TryGetPropertyValue
			// return false.
			new UserSettingsService().SetPropertyValue("Tests", "Flag", true);
			object value;
			Assert.True(new UserSettingsService().TryGetPropertyValue("Tests", "Flag", out value));
			Assert.True((bool)value);
			Assert.False(new UserSettingsService().TryGetPropertyValue("PropertyGrid", "NoSuchSetting", out value));
		}
	}
}
