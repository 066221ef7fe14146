/*
 * Drives report designer commands end to end in xUnit tests and checks the report or chart each
 * command leaves behind. Modal dialogs block the test thread, so each test first arms
 * AnswerDialog, which polls the open forms from a Windows Forms timer on the UI message loop. When
 * a matching dialog appears, the handler edits it and closes it, and the test then invokes the
 * command that shows it. AnswerFileDialog builds on AnswerDialog to fill in a file dialog.
 * CountTransactions checks that a command commits exactly one outermost designer transaction.
 * Temporary files, and the gallery folder, are removed in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data.Browsing;
using DevExpress.DataAccess.DataFederation;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Design.ReportGallery;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.ReportGallery;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.Wizards;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class CoverageTests {
		/// <summary>
		/// Copies the selected components into an array so Assert.Equal can compare the selection
		/// with an expected sequence element by element.
		/// </summary>
		static object[] Selection(OpenDesigner designer) {
			return designer.Panel.GetService<ISelectionService>().GetSelectedComponents().Cast<object>().ToArray();
		}
		/// <summary>
		/// The control is placed under the label's band and then added to the host container, which
		/// gives it a site; the order matches how both collections are reached from the designer.
		/// </summary>
		static T AddControl<T>(OpenDesigner designer, T control) where T : XRControl {
			designer.Label.Parent.Controls.Add(control);
			designer.Host.Container.Add(control);
			return control;
		}
		// Answers the first modal dialog that matches once it shows, after letting the test work on it.
		static void AnswerDialog(Func<Form, bool> match, Action<Form> work, DialogResult result) {
			// A Windows Forms timer ticks on the UI thread, so it still fires while a modal dialog
			// runs its own message loop; it polls every 50 ms until a visible form passes the
			// match.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if(form == null)
					return;
				// The timer is disposed before the work runs, so each call answers one dialog at
				// most and a slow work step can't be re-entered by a later tick.
				timer.Dispose();
				if(work != null)
					work(form);
				// Setting DialogResult on a modal form closes it; None leaves closing to the work
				// step, for example a button click or Close.
				if(result != DialogResult.None)
					form.DialogResult = result;
			};
			timer.Start();
		}
		/// <summary>
		/// Walks the whole control tree depth first, yielding each control before its descendants,
		/// so nested dialog controls can be found by type or text.
		/// </summary>
		static IEnumerable<Control> AllControls(Control parent) {
			foreach(Control control in parent.Controls) {
				yield return control;
				foreach(Control inner in AllControls(control))
					yield return inner;
			}
		}
		// Types a path into the file dialog that shows next and presses its Open or Save button, after
		// moving it to the home folder (the dialog starts in a desktop folder that may not exist).
		static void AnswerFileDialog(string path) {
			// The file dialog is recognised by a nested control whose type name is DirComboBox,
			// and DialogResult.None is passed because pressing Open or Save closes the dialog
			// itself.
			AnswerDialog(f => AllControls(f).Any(c => c.GetType().Name == "DirComboBox"), f => {
				Control home = AllControls(f).First(c => c.GetType().Name == "PopupButton" && c.Text == "Personal");
				// Control.OnClick is protected, so reflection is used to raise the click on the
				// found button.
				typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(home, new object[] { EventArgs.Empty });
				AllControls(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				// Ampersands are stripped because they mark mnemonics in button captions;
				// accepting either Open or Save lets the same helper serve both loading and
				// saving.
				AllControls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == "Open" || b.Text.Replace("&", "") == "Save").PerformClick();
			}, DialogResult.None);
		}
		static bool IsMessageBox(Form form) {
			return form.GetType().Name.Contains("MessageBox");
		}
		/// <summary>
		/// Counts only transactions that were committed and were the last open one, so nested
		/// transactions inside one outer transaction count once; the handler is removed in finally
		/// even if the action throws.
		/// </summary>
		static int CountTransactions(IDesignerHost host, Action action) {
			int count = 0;
			DesignerTransactionCloseEventHandler handler = (s, e) => { if(e.TransactionCommitted && e.LastTransaction) count++; };
			host.TransactionClosed += handler;
			try {
				action();
			} finally {
				host.TransactionClosed -= handler;
			}
			return count;
		}

		[Fact]
		public void ChartCommandsEditSaveLoadAndRemoveTheChartsPartsThroughTheirDialogs() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRChart chart = AddControl(designer, new XRChart());
				Select(designer, chart);
				bool inTransaction = false;
				// The dialog step records whether a designer transaction is open while the editor
				// is shown, then adds a series as a user would before OK.
				AnswerDialog(f => f is SeriesCollectionForm, f => { inTransaction = designer.Host.InTransaction; chart.Series.Add("Sales", ViewType.Bar); }, DialogResult.OK);
				Invoke(designer, ChartCommands.RunDesigner);
				Assert.True(inTransaction);
				Assert.Equal("Sales", chart.Series.Single().Name);
				inTransaction = false;
				List<object> changedComponents = new List<object>();
				// Subscribed only after the first edit, so the list holds just the change
				// notifications raised by EditSeries, which should name the chart exactly once.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (sender, e) => changedComponents.Add(e.Component);
				AnswerDialog(f => f is SeriesCollectionForm, f => { inTransaction = designer.Host.InTransaction; chart.Series.Add("Costs", ViewType.Line); }, DialogResult.OK);
				Invoke(designer, ChartCommands.EditSeries);
				Assert.True(inTransaction);
				Assert.Equal(new object[] { chart }, changedComponents);
				Assert.Equal(new[] { "Sales", "Costs" }, chart.Series.Select(s => s.Name));

				// A GUID in the N format (32 hex digits) makes the temporary file name unique per
				// run.
				string path = Path.Combine(Path.GetTempPath(), "chart-" + Guid.NewGuid().ToString("N") + ".xml");
				try {
					// The appearance is changed before saving and reset after clearing, so the
					// load is shown to restore the saved appearance as well as the series.
					chart.AppearanceName = "Dark";
					AnswerFileDialog(path);
					Invoke(designer, ChartCommands.Save);
					Assert.True(File.Exists(path));
					chart.Series.Clear();
					chart.AppearanceName = "Light";
					AnswerFileDialog(path);
					// Loading must be wrapped in exactly one committed outer transaction.
					Assert.Equal(1, CountTransactions(designer.Host, () => Invoke(designer, ChartCommands.Load)));
					Assert.Equal(new[] { "Sales", "Costs" }, chart.Series.Select(s => s.Name));
					Assert.Equal("Dark", chart.AppearanceName);
				} finally {
					File.Delete(path);
				}

				// Selecting a wrapper around the second series enables RemoveSeries; after removal
				// the selection is expected to fall back to the chart.
				Select(designer, new FakeComponent(chart.Series[1], chart));
				Assert.True(FindCommand(designer, ChartCommands.RemoveSeries).Enabled);
				Invoke(designer, ChartCommands.RemoveSeries);
				Assert.Equal(new[] { "Sales" }, chart.Series.Select(s => s.Name));
				Assert.Equal(new object[] { chart }, Selection(designer));

				Invoke(designer, ChartCommands.AddImageAnnotation);
				Annotation image = chart.Annotations.Single();
				inTransaction = false;
				AnswerDialog(f => f is AnnotationCollectionEditorForm, f => { inTransaction = designer.Host.InTransaction; chart.Annotations.AddTextAnnotation(); }, DialogResult.OK);
				Invoke(designer, ChartCommands.EditAnnotations);
				Assert.True(inTransaction);
				Assert.Equal(2, chart.Annotations.Count);
				// Only the image annotation is removed, so the text annotation added through the
				// editor must remain.
				Select(designer, new FakeComponent(image, chart));
				Invoke(designer, ChartCommands.RemoveAnnotation);
				Assert.DoesNotContain(image, chart.Annotations);
				Assert.Single(chart.Annotations);

				Palette green = new Palette("Green");
				chart.PaletteRepository.Add(green.Name, green);
				// The appearance is built with the new palette's name, and the assertions expect
				// that picking Green in the palette editor also switches AppearanceName to Forest.
				chart.AppearanceRepository.Add(new ChartAppearance("Forest", "Green"));
				List<string> changed = new List<string>();
				// A second handler records components by their ToString text; the earlier handler
				// stays attached as well.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (sender, e) => changed.Add(e.Component.ToString());
				AnswerDialog(f => f is PaletteEditorForm, f => ((PaletteEditorForm)f).CurrentPalette = green, DialogResult.OK);
				Select(designer, chart);
				Invoke(designer, ChartCommands.EditPalettes);
				Assert.Equal("Green", chart.PaletteName);
				Assert.Equal("Forest", chart.AppearanceName);
				Assert.Contains(chart.ToString(), changed);
			}
		}
		/// <summary>
		/// Leaves both wizards unchanged, and for any model reports success with a new
		/// FederationDataSource and the data member Orders, so pressing OK in the wizard yields a
		/// known result; it never creates a report.
		/// </summary>
		class DataSourceCreator : IWizardCustomizationService {
			public void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
				dataSource = new FederationDataSource();
				dataMember = "Orders";
				return true;
			}
			public bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember) {
				return false;
			}
		}
		[Fact]
		public void ANewDataSourceAddedFromAChartIsSitedAndAssignedToTheChart() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRChart chart = AddControl(designer, new XRChart());
				designer.Host.AddService(typeof(IWizardCustomizationService), new DataSourceCreator());
				Select(designer, chart);
				Assert.True(FindCommand(designer, ChartCommands.AddDataSource).Enabled);
				// The wizard is accepted without edits; the data source then comes from
				// DataSourceCreator registered on the host.
				AnswerDialog(f => f.Text == "Data Source Wizard", null, DialogResult.OK);
				Invoke(designer, ChartCommands.AddDataSource);
				FederationDataSource dataSource = Assert.IsType<FederationDataSource>(chart.DataSource);
				// Sharing the host's container shows the new data source was added to the
				// designer, not just assigned to the chart.
				Assert.Same(designer.Host.Container, dataSource.Site.Container);
				Assert.Equal("Orders", chart.DataMember);
			}
		}
		[Fact]
		public void EditCalculatedFieldsAddsTheFieldTheEditorCreatesInOneTransaction() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Controls.Find searches nested controls, and Single fails unless exactly one
				// control is named addButton; clicking it adds a field before OK.
				AnswerDialog(f => f is CalculatedFieldCollectionEditorForm, f => ((Button)f.Controls.Find("addButton", true).Single()).PerformClick(), DialogResult.OK);
				Assert.Equal(1, CountTransactions(designer.Host, () => Invoke(designer, ReportCommands.EditCalculatedFields)));
				CalculatedField field = Assert.IsType<CalculatedField>(designer.Report.CalculatedFields.Cast<object>().Single());
				Assert.Same(designer.Host.Container, field.Site.Container);
			}
		}
		[Fact]
		public void ReportExplorerEditsAndClearsStylesAndFormattingRulesAndAddsADataSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AnswerDialog(f => f is StyleSheetEditorForm, f => ((Button)f.Controls.Find("addButton", true).Single()).PerformClick(), DialogResult.OK);
				Invoke(designer, ReportExplorerCommands.EditStyles);
				XRControlStyle style = designer.Report.StyleSheet.Single();
				Assert.NotNull(style.Site);
				AnswerDialog(f => f is FormattingRuleSheetEditorForm, f => ((Button)f.Controls.Find("addButton", true).Single()).PerformClick(), DialogResult.OK);
				Invoke(designer, ReportExplorerCommands.EditFormattingRules);
				FormattingRule rule = designer.Report.FormattingRuleSheet.Single();
				Assert.NotNull(rule.Site);

				// Answering No to the confirmation must leave the style in place.
				AnswerDialog(IsMessageBox, null, DialogResult.No);
				Invoke(designer, ReportExplorerCommands.ClearStyles);
				Assert.Single(designer.Report.StyleSheet);
				AnswerDialog(IsMessageBox, null, DialogResult.Yes);
				// The label is pointed at the style so the test can check that clearing also
				// empties StyleName on controls that use it.
				designer.Label.StyleName = style.Name;
				Invoke(designer, ReportExplorerCommands.ClearStyles);
				Assert.Empty(designer.Report.StyleSheet);
				Assert.Empty(designer.Label.StyleName);
				// A null site shows the style was removed from the host container, not only from
				// the sheet.
				Assert.Null(style.Site);
				AnswerDialog(IsMessageBox, null, DialogResult.Yes);
				Invoke(designer, ReportExplorerCommands.ClearFormattingRules);
				Assert.Empty(designer.Report.FormattingRuleSheet);
				Assert.Null(rule.Site);
				// After clearing, the report itself is expected to be the selection.
				Assert.Equal(new object[] { designer.Report }, Selection(designer));

				// The same stub service makes the report explorer's wizard produce one
				// FederationDataSource in the host container.
				designer.Host.AddService(typeof(IWizardCustomizationService), new DataSourceCreator());
				AnswerDialog(f => f.Text == "Data Source Wizard", null, DialogResult.OK);
				Invoke(designer, ReportExplorerCommands.AddDataSource);
				Assert.Single(designer.Host.Container.Components.OfType<FederationDataSource>());
			}
		}
		[Fact]
		public void FieldsDroppedAsACheckBoxOrAPictureBoxAreBoundToTheField() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				// Per the assertions, the second argument becomes the bracketed binding expression
				// and the third the control's text.
				DataInfo[] fields = { new DataInfo(null, "InStock", "In stock") };
				IDictionaryService dictionary = designer.Panel.GetService<IDictionaryService>();
				// The field drop menu reads the dropped fields and the target band from these
				// dictionary keys.
				dictionary.SetValue("DataInfos", fields);
				dictionary.SetValue("TargetControl", detail);
				ReportMenuCommandService menuService = (ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>();
				// The menu is shown at a point inside the detail band, and a menu item is clicked
				// to create the control; the menu is closed before it is opened again for the next
				// drop.
				menuService.ShowContextMenu(MenuCommandServiceCommands.FieldDropMenu, 0, 40);
				menuService.ContextMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Check Box").PerformClick();
				menuService.ContextMenu.Close();
				XRCheckBox checkBox = Assert.IsType<XRCheckBox>(Selection(designer).Single());
				Assert.Equal("In stock", checkBox.Text);
				ExpressionBinding binding = checkBox.ExpressionBindings.Single();
				// A check box binds the field to Checked, while the picture box later binds it to
				// ImageSource.
				Assert.Equal("Checked", binding.PropertyName);
				Assert.Equal("[InStock]", binding.Expression);
				Assert.Same(detail, checkBox.Parent);
				Assert.NotNull(checkBox.Site);
				menuService.ShowContextMenu(MenuCommandServiceCommands.FieldDropMenu, 0, 40);
				menuService.ContextMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Picture Box").PerformClick();
				menuService.ContextMenu.Close();
				XRPictureBox pictureBox = Assert.IsType<XRPictureBox>(Selection(designer).Single());
				binding = pictureBox.ExpressionBindings.Single();
				Assert.Equal("ImageSource", binding.PropertyName);
				Assert.Equal("[InStock]", binding.Expression);
				Assert.Same(detail, pictureBox.Parent);
				Assert.NotNull(pictureBox.Site);
			}
		}
		[Fact]
		public void RangeBoundaryExpressionsFromTheParameterEditorAreWrittenShownAgainAndCleared() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The driver's callback fills the parameter editor when it opens and returns OK;
				// disposing the driver after the command stops it from handling later dialogs.
				using(new DialogDriver(designer.Host, form => {
					IParameterEditorView view = DialogDriver.Find<ParameterEditorContentControl>(form);
					view.Name = "period";
					view.Type = typeof(DateTime);
					view.ValueSource = ValueSourceSettingsType.StaticRange;
					view.RangeSettings.StartParameterExpression = "AddDays(Today(), -7)";
					view.RangeSettings.EndParameterExpression = "Today()";
					return DialogResult.OK;
				}))
					Invoke(designer, ReportCommands.AddParameter);
				Parameter parameter = designer.Report.Parameters["period"];
				RangeParametersSettings range = Assert.IsType<RangeParametersSettings>(parameter.ValueSourceSettings);
				Assert.Equal("AddDays(Today(), -7)", range.StartParameter.ExpressionBindings["Value"].Expression);
				Assert.Equal("Today()", range.EndParameter.ExpressionBindings["Value"].Expression);
				string shownStart = null;
				// Reopens the existing parameter to capture the start expression the editor shows
				// and to edit both boundaries.
				using(new DialogDriver(designer.Host, form => {
					IParameterEditorView view = DialogDriver.Find<ParameterEditorContentControl>(form);
					shownStart = view.RangeSettings.StartParameterExpression;
					// An empty expression is expected to remove the start boundary's Value
					// binding, so the indexer returns null afterwards.
					view.RangeSettings.StartParameterExpression = "";
					view.RangeSettings.EndParameterExpression = "AddDays(Today(), 1)";
					return DialogResult.OK;
				}))
					new ParameterEditorFormRunner(designer.Host).Run(parameter, false);
				Assert.Equal("AddDays(Today(), -7)", shownStart);
				Assert.Null(range.StartParameter.ExpressionBindings["Value"]);
				Assert.Equal("AddDays(Today(), 1)", range.EndParameter.ExpressionBindings["Value"].Expression);
			}
		}
		[Fact]
		public void ShowingLocalizablePropertiesRefreshesThePropertyGridRows() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The grid is taken from the single property grid dock panel of the design form,
				// and its rows are read by name.
				XRDesignPropertyGrid panelGrid = designer.Tool.DesignForm.DesignDockManager.GetDesignDockPanels().OfType<PropertyGridDockPanel>().Single().Controls.OfType<XRDesignPropertyGrid>().Single();
				Select(designer, designer.Label);
				XRPropertyGridUserControl grid = Assert.IsType<XRPropertyGridUserControl>(panelGrid.PropertyGrid);
				Func<string[]> rows = () => grid.PropertyGridControl.Rows.Select(row => row.Name).ToArray();
				Assert.Contains("Name", rows());
				// The command toggles: the first call filters the label's rows down to Text, and
				// the second call brings back the full list with Name.
				Invoke(designer, LocalizationCommands.ShowLocalizableProperties);
				Assert.Equal(new[] { "Text" }, rows());
				Invoke(designer, LocalizationCommands.ShowLocalizableProperties);
				Assert.Contains("Name", rows());
			}
		}
		[Fact]
		public void RibbonDesignerDialogOverloadsShowTheReportModallyWithTheHiddenPanelsHidden() {
			using(OpenDesigner designer = new OpenDesigner()) {
				List<string> seen = new List<string>();
				// A new handler is armed before each call because each one answers a single
				// dialog. It records whether the form is modal, whether its active panel shows
				// this report, and the flags of all hidden panels combined, starting from None.
				Action answer = () => AnswerDialog(f => f is XRDesignRibbonForm, f => {
					XRDesignRibbonForm form = (XRDesignRibbonForm)f;
					seen.Add(form.Modal + " " + (form.DesignMdiController.ActiveDesignPanel.Report == designer.Report) + " " +
						form.DesignDockManager.GetDesignDockPanels().Where(p => !p.Visible).Aggregate(DesignDockPanelType.None, (all, p) => all | p.PanelType));
					f.Close();
				}, DialogResult.None);
				answer();
				designer.Tool.ShowRibbonDesignerDialog();
				answer();
				designer.Tool.ShowRibbonDesignerDialog(null);
				answer();
				designer.Tool.ShowRibbonDesignerDialog(null, DesignDockPanelType.ErrorList | DesignDockPanelType.ReportExplorer);
				// Enum flags format as a comma list, so hiding ErrorList and ReportExplorer shows
				// as "ReportExplorer, ErrorList", while the two shorter overloads hide nothing.
				Assert.Equal(new[] { "True True None", "True True None", "True True ReportExplorer, ErrorList" }, seen);
			}
		}
		[Fact]
		public void GalleryCommandsCutAddComponentsApplyAReportLayoutAndSaveAndLoadTheGallery() {
			// The gallery folder is static, so it is swapped for a temporary folder and restored
			// in finally for later tests.
			string oldFolder = ReportGalleryExtension.Folder;
			string folder = Path.Combine(Path.GetTempPath(), "gallery-" + Guid.NewGuid().ToString("N"));
			string file = Path.Combine(Path.GetTempPath(), "gallery-" + Guid.NewGuid().ToString("N") + ".xml");
			ReportGalleryExtension.Folder = folder;
			try {
				using(OpenDesigner designer = new OpenDesigner()) {
					// Any gallery service already registered on the panel is removed before the
					// gallery dock panel is attached, and the service is then read from the host.
					designer.Panel.GetService<IServiceContainer>().RemoveService(typeof(IReportGalleryService));
					using(ReportGalleryDockPanel panel = new ReportGalleryDockPanel(designer.Tool.DesignForm.DesignDockManager, DockingStyle.Right) { XRDesignPanel = designer.Panel }) {
						IReportGalleryService service = (IReportGalleryService)designer.Host.GetService(typeof(IReportGalleryService));
						// Looks an item up by display name; it returns null when the item is
						// absent and throws if the name occurs twice.
						Func<string, GalleryItem> item = name => service.GetGalleryItems().SingleOrDefault(x => x.DisplayName == name);
						Select(designer, designer.Label);
						// Adding the selected label creates an item named label; cutting it and
						// pasting it into the Controls item must remove it and then bring it back.
						FindCommand(designer, GalleryCommands.AddToGallery).Invoke(null);
						GalleryItem label = item("label");
						FindCommand(designer, GalleryCommands.CutGalleryItem).Invoke(label);
						Assert.Null(item("label"));
						FindCommand(designer, GalleryCommands.PasteGalleryItem).Invoke(item("Controls"));
						Assert.NotNull(item("label"));

						JsonDataSource json = new JsonDataSource();
						GalleryItem component = ReportGalleryExtension.Instance.CreateGalleryItem(new[] { json });
						FindCommand(designer, GalleryCommands.AddToReportComponents).Invoke(component);
						JsonDataSource added = Assert.IsType<JsonDataSource>(Selection(designer).Single());
						// The component is added as a new copy, sited in the host and selected,
						// not the instance held by the gallery item.
						Assert.NotSame(json, added);
						Assert.Same(designer.Host.Container, added.Site.Container);

						XtraReport layout = new XtraReport();
						layout.Bands.Add(new PageHeaderBand() { Name = "header" });
						GalleryItem report = ReportGalleryExtension.Instance.CreateGalleryItem(new[] { layout });
						// Declining the confirmation keeps the current bands; accepting it
						// replaces them with the layout's header band and removes the label
						// component.
						AnswerDialog(IsMessageBox, null, DialogResult.No);
						FindCommand(designer, GalleryCommands.ApplyLayoutToReport).Invoke(report);
						Assert.Equal(new[] { "detail" }, designer.Report.Bands.Cast<Band>().Select(x => x.Name));
						AnswerDialog(IsMessageBox, null, DialogResult.Yes);
						FindCommand(designer, GalleryCommands.ApplyLayoutToReport).Invoke(report);
						Assert.Equal(new[] { "header" }, designer.Report.Bands.Cast<Band>().Select(x => x.Name));
						Assert.Null(designer.Host.Container.Components["label"]);

						// The item count is taken before saving, so after deleting an item and
						// loading again, an equal count shows the load replaced the items instead
						// of adding to them.
						int count = service.GetGalleryItems().Count;
						AnswerFileDialog(file);
						FindCommand(designer, GalleryCommands.SaveGalleryAs).Invoke(null);
						Assert.True(File.Exists(file));
						string error = null;
						// Saving under /proc can't create the file, so the save shows a message
						// box whose caption is captured and checked against the gallery caption
						// string.
						AnswerFileDialog("/proc/gallery.xml");
						AnswerDialog(IsMessageBox, f => error = f.Text, DialogResult.OK);
						FindCommand(designer, GalleryCommands.SaveGalleryAs).Invoke(null);
						Assert.Equal(DevExpress.XtraReports.Localization.ReportStringIdExtensions.GetString(DevExpress.XtraReports.Localization.ReportStringId.CaptionGallery), error);
						FindCommand(designer, GalleryCommands.DeleteGalleryItem).Invoke(item("label"));
						Assert.Null(item("label"));
						AnswerFileDialog(file);
						AnswerDialog(IsMessageBox, null, DialogResult.Yes);
						FindCommand(designer, GalleryCommands.LoadGallery).Invoke(null);
						Assert.NotNull(item("label"));
						Assert.Equal(count, service.GetGalleryItems().Count);
					}
				}
			} finally {
				// The folder is deleted only if it was created; File.Delete does not throw when
				// the file is absent.
				ReportGalleryExtension.Folder = oldFolder;
				if(Directory.Exists(folder))
					Directory.Delete(folder, true);
				File.Delete(file);
			}
		}
	}
}
