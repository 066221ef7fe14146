/*
 * Tests each designer command group on a freshly opened designer: controls are added beside
 * designer.Label, the selection is set, commands run through MenuCommand.Invoke,
 * DesignerInput.Invoke or the panel's ExecCommand, and the tests check both the changed report
 * objects and the command states Enabled, Checked and Supported. AddControl and AddTable create
 * sited controls, Selection reads the selection service, and AcceptDialog answers modal dialogs
 * from a timer while a command waits on them. Checks of Site tell whether a component was added to
 * or removed from the designer's container.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System;
using System.Drawing;
using System.Linq;
using DevExpress.XtraCharts;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraPrinting.Shape.Native;
using DevExpress.Sparkline;
using DevExpress.Data.Browsing;
using DevExpress.XtraReports.UI.CrossTab;
using DevExpress.Utils.Frames;
using DevExpress.XtraPrinting.Native;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class CommandTests {
		/// <summary>
		/// Puts the control in the same parent as designer.Label (the band, as other tests read
		/// through Band) and sites it in the host container without a name. Commands act on sited
		/// components, and the tests read Site to see removals. Returns the same control so calls
		/// can be chained.
		/// </summary>
		static T AddControl<T>(OpenDesigner designer, T control) where T : XRControl {
			designer.Label.Parent.Controls.Add(control);
			designer.Host.Container.Add(control);
			return control;
		}
		/// <summary>
		/// Builds a 300 by 90 table at (0, 50) with rows times columns cells whose texts give the
		/// row and column, e.g. "1,0" for row 1, column 0. Every row and cell is sited as well, so
		/// table commands can select and delete them.
		/// </summary>
		static XRTable AddTable(OpenDesigner designer, int rows, int columns) {
			XRTable table = AddControl(designer, new XRTable() { BoundsF = new RectangleF(0, 50, 300, 90) });
			for(int i = 0; i < rows; i++) {
				XRTableRow row = new XRTableRow();
				table.Rows.Add(row);
				designer.Host.Container.Add(row);
				for(int j = 0; j < columns; j++) {
					XRTableCell cell = new XRTableCell() { Text = i + "," + j };
					row.Cells.Add(cell);
					designer.Host.Container.Add(cell);
				}
			}
			return table;
		}
		/// <summary>
		/// A snapshot array in the selection service's order, so tests can compare it after the
		/// selection changes again.
		/// </summary>
		static object[] Selection(OpenDesigner designer) {
			return designer.Panel.GetService<ISelectionService>().GetSelectedComponents().Cast<object>().ToArray();
		}
		// Accepts the first modal dialog of type T once it shows, after letting the test fill it in.
		static void AcceptDialog<T>(Action<T> fill) where T : Form {
			// A WinForms timer ticks through the message loop, which keeps running while a modal
			// dialog is shown, so the tick can reach the dialog every 50 ms until it is visible.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault();
				if(form == null || !form.Visible)
					return;
				// The timer is disposed before fill runs, so it can't tick again while the form is
				// being filled; setting DialogResult on a modal form closes it with OK.
				timer.Dispose();
				fill(form);
				form.DialogResult = DialogResult.OK;
			};
			timer.Start();
		}
		[Fact]
		public void DesignPanelRunsAReportCommandWithItsArguments() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The label's text starts as "Hello"; the German item gives "Hallo".
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				List<string> changes = new List<string>();
				// Member can be null for a change of the whole component, which gives an entry
				// ending with a dot.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (sender, e) => changes.Add(e.Component + "." + e.Member?.Name);
				designer.Panel.ExecCommand(ReportCommand.Language, new object[] { "de" });
				Assert.Equal("Hallo", designer.Label.Text);
				// Exactly one change is reported, the report's XRLanguage; the label's Text change
				// made by the language switch is not reported.
				Assert.Equal(new[] { designer.Report + ".XRLanguage" }, changes);
				Assert.Equal("de", TypeDescriptor.GetProperties(designer.Report)["XRLanguage"].GetValue(designer.Report));
				// Without arguments the command returns the report to its default texts.
				designer.Panel.ExecCommand(ReportCommand.Language);
				Assert.Equal("Hello", designer.Label.Text);
			}
		}
		[Fact]
		public void GlobalInvokeHandsEveryArgumentToTheExecutorAndFailsOnAnUnknownCommand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				IMenuCommandServiceEx service = (IMenuCommandServiceEx)designer.Panel.GetService<IMenuCommandService>();
				// GlobalInvoke passes the extra arguments, here 1 and "de", through to the command
				// and returns true; an ID unknown under the same Guid returns false.
				Assert.True(service.GlobalInvoke(LocalizationCommands.Language, 1, "de"));
				Assert.Equal("Hallo", designer.Label.Text);
				Assert.False(service.GlobalInvoke(new CommandID(LocalizationCommands.Language.Guid, 99)));
			}
		}
		[Fact]
		public void AdjusterLocksCommandsOutsideTheViewsListUntilTheDesignerViewIsBack() {
			using(OpenDesigner designer = new OpenDesigner()) {
				MenuCommand command = FindCommand(designer, LocalizationCommands.ShowLocalizableProperties);
				CommandAdjuster adjuster = new CommandAdjuster();
				// In preview state the command is disabled and invoking it leaves Checked false;
				// once the designer commands are adjusted back it is enabled and invoking it
				// checks it.
				adjuster.AdjustPreviewCommands(designer.Host);
				Assert.False(command.Enabled);
				command.Invoke();
				Assert.False(command.Checked);
				adjuster.AdjustDesignerCommands(designer.Host);
				Assert.True(command.Enabled);
				command.Invoke();
				Assert.True(command.Checked);
			}
		}
			[Fact]
		public void BarCodeCommandsToggleTheSelectedBarCodesInOneTransactionAndReportTheirState() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode());
				List<string> changes = new List<string>();
				// A change made inside a designer transaction is recorded with the suffix, so the
				// expected single entry shows that ShowText changed once and within a transaction.
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (sender, e) => changes.Add(e.Member.Name + (designer.Host.InTransaction ? " in transaction" : ""));
				Select(designer, barCode);
				MenuCommand showText = FindCommand(designer, BarCodeCommands.ShowText);
				// Checked mirrors the selected bar code's ShowText, true before and false after
				// the toggle.
				Assert.True(showText.Checked);
				showText.Invoke();
				Assert.False(barCode.ShowText);
				Assert.False(showText.Checked);
				Assert.Equal(new[] { "ShowText in transaction" }, changes);
				Invoke(designer, BarCodeCommands.Symbology, BarCodeSymbology.QRCode);
				Assert.Equal(BarCodeSymbology.QRCode, barCode.Symbology.SymbologyCode);
			}
		}
		[Fact]
		public void ControlCommandsLeaveControlsLockedInTheEndUserDesignerAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode());
				// Locking the parent band must also lock its bar code: AutoModule stays false, so
				// the toggle was refused.
				designer.Label.Parent.LockedInUserDesigner = true;
				Select(designer, barCode);
				Invoke(designer, BarCodeCommands.AutoModule);
				Assert.False(barCode.AutoModule);
			}
		}
			[Fact]
		public void BandCommandsCollapseAndExpandEveryBandButMarginsAndTheSelectedOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				PageHeaderBand header = new PageHeaderBand();
				TopMarginBand margin = new TopMarginBand();
				SubBand subBand = new SubBand();
				designer.Report.Bands.Add(header);
				designer.Report.Bands.Add(margin);
				// The bands are added to the report without being sited; the sub band belongs to
				// the detail.
				detail.SubBands.Add(subBand);
				Select(designer, detail);
				MenuCommand collapseAllButSelected = FindCommand(designer, BandCommands.CollapseAllButSelected);
				Assert.True(collapseAllButSelected.Enabled);
				collapseAllButSelected.Invoke();
				// With the detail selected, only the header collapses: the selected detail stays
				// expanded and the top margin is left out.
				Assert.Equal(new[] { true, false, true }, new[] { detail.Expanded, header.Expanded, margin.Expanded });
				designer.Panel.ExecCommand(ReportCommand.BandCollapseAll);
				// Collapse All collapses the detail and its sub band as well, yet leaves the
				// margin expanded.
				Assert.Equal(new[] { false, false, true, false }, new[] { detail.Expanded, header.Expanded, margin.Expanded, subBand.Expanded });
				Select(designer, designer.Report);
				// With the report selected, the command is not even supported.
				Assert.False(collapseAllButSelected.Supported);
				designer.Panel.ExecCommand(ReportCommand.BandExpandAll);
				Assert.True(detail.Expanded && header.Expanded && subBand.Expanded);
			}
		}
			[Fact]
		public void LabelCharacterCombAndGaugeCommandsChangeTheSelectedControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Select(designer, designer.Label);
				MenuCommand wordWrap = FindCommand(designer, LabelCommands.WordWrap);
				// Checked mirrors the label's WordWrap, true before and false after the toggle.
				Assert.True(wordWrap.Checked);
				wordWrap.Invoke();
				Assert.False(designer.Label.WordWrap);
				Assert.False(wordWrap.Checked);
				XRCharacterComb comb = AddControl(designer, new XRCharacterComb());
				Select(designer, comb);
				// The cell width is passed as a float argument; CellAutoHeight then sets the size
				// mode, and its command reports Checked.
				designer.Panel.ExecCommand(ReportCommand.CharacterCombCellWidth, new object[] { 40f });
				Invoke(designer, CharacterCombCommands.CellAutoHeight);
				Assert.Equal(40f, comb.CellWidth);
				Assert.Equal(SizeMode.AutoHeight, comb.CellSizeMode);
				Assert.True(FindCommand(designer, CharacterCombCommands.CellAutoHeight).Checked);
				XRGauge gauge = AddControl(designer, new XRGauge());
				Select(designer, gauge);
				Invoke(designer, GaugeCommands.ViewThemeDark);
				// The gauge type and style travel together in one tuple argument, after the theme
				// command has set Dark.
				designer.Panel.ExecCommand(ReportCommand.GaugeViewTypeStyle, new object[] { Tuple.Create(DashboardGaugeType.Linear, DashboardGaugeStyle.Vertical) });
				Assert.Equal(new object[] { DashboardGaugeTheme.Dark, DashboardGaugeType.Linear, DashboardGaugeStyle.Vertical }, new object[] { gauge.ViewTheme, gauge.ViewType, gauge.ViewStyle });
			}
		}
		[Fact]
		public void ShapeAndSparklineCommandsChangeOnlyWhenEverySelectedControlIsOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRShape shape = AddControl(designer, new XRShape());
				((RotatedShape)shape.Shape).Angle = 45;
				XRSparkline sparkline = AddControl(designer, new XRSparkline());
				Select(designer, shape);
				MenuCommand stretch = FindCommand(designer, ShapeCommands.Stretch);
				stretch.Invoke();
				Assert.True(shape.Stretch && stretch.Checked);
				designer.Panel.ExecCommand(ReportCommand.ShapeType, new object[] { ShapeId.Star });
				Assert.Equal(ShapeId.Star, shape.Shape.ShapeId);
				// Changing the shape type to Star must keep the 45 degree angle.
				Assert.Equal(45, ((RotatedShape)shape.Shape).Angle);
				// With a sparkline in the selection the shape command is disabled, since not every
				// selected control is a shape.
				Select(designer, sparkline, shape);
				Assert.False(stretch.Enabled);
				Select(designer, sparkline);
				designer.Panel.ExecCommand(ReportCommand.SparklineView, new object[] { SparklineViewType.Bar });
				Assert.Equal(SparklineViewType.Bar, sparkline.View.Type);
			}
		}
		[Fact]
		public void ChartCommandsAddSeriesAndAnnotationsAndSetTheAppearance() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRChart chart = AddControl(designer, new XRChart());
				Select(designer, chart);
				// The series command takes the view type as argument; the appearance command takes
				// a name and palette base color number as one tuple, giving "Dark" and 3.
				designer.Panel.ExecCommand(ReportCommand.ChartAddSeriesViewLine, new object[] { ViewType.Line });
				Invoke(designer, ChartCommands.AddTextAnnotation);
				designer.Panel.ExecCommand(ReportCommand.ChartAppearanceName, new object[] { Tuple.Create("Dark", 3) });
				Assert.Equal(ViewType.Line, chart.Series.Single().View);
				Assert.Single(chart.Annotations);
				Assert.Equal("Dark", chart.AppearanceName);
				Assert.Equal(3, chart.PaletteBaseColorNumber);
				// Chart commands are disabled once a label is selected.
				Select(designer, designer.Label);
				Assert.False(FindCommand(designer, ChartCommands.AddTextAnnotation).Enabled);
			}
		}
		[Fact]
		public void ConvertToTableMakesOneCellPerSelectedLabelLeftToRight() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The second label sits at x 100 with width 50, right of designer.Label.
				XRLabel second = AddControl(designer, new XRLabel() { Text = "World", BoundsF = new RectangleF(100, 0, 50, 25) });
				MenuCommand convert = FindCommand(designer, LabelCommands.ConvertToTable);
				Select(designer, second);
				// A single selected label can't be converted.
				Assert.False(convert.Enabled);
				// Selected right to left, yet the cells must come out left to right by position,
				// "Hello" then "World".
				Select(designer, second, designer.Label);
				Assert.True(convert.Enabled);
				convert.Invoke();
				XRTable table = Assert.IsType<XRTable>(Selection(designer).Single());
				Assert.Equal(new[] { "Hello", "World" }, table.Rows.FirstRow.Cells.Select(cell => cell.Text));
				// The table covers both labels: from x 0 to 100 + 50 = 150, height 25.
				Assert.Equal(new RectangleF(0, 0, 150, 25), table.BoundsF);
				Assert.Same(table, designer.Report.Bands[0].Controls.Single());
				// The old label is unsited while the new cells are sited.
				Assert.Null(designer.Label.Site);
				Assert.NotNull(table.Rows.FirstRow.Cells[1].Site);
			}
		}
		[Fact]
		public void TableCommandsSelectRowsAndColumnsAndDistributeThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRTable table = AddTable(designer, 3, 2);
				// Row 0 gets double weight, so evenly distributing must override it.
				table.Rows[0].Weight = 2;
				Select(designer, table.Rows[1].Cells[1]);
				Invoke(designer, TableCommands.SelectColumn);
				// Select Column picks the cells of column 1 in every row, top to bottom.
				Assert.Equal(new object[] { table.Rows[0].Cells[1], table.Rows[1].Cells[1], table.Rows[2].Cells[1] }, Selection(designer));
				Invoke(designer, TableCommands.SelectRow);
				// From that column selection, Select Row selects all three rows.
				Assert.Equal(table.Rows.Cast<object>(), Selection(designer));
				Invoke(designer, TableCommands.DistributeRowsEvenly);
				// 90 divided over 3 rows gives 30 each despite row 0's weight, and the table keeps
				// its height of 90.
				Assert.All(table.Rows, row => Assert.Equal(30f, row.HeightF, 3));
				Assert.Equal(90f, table.HeightF);
				table.Rows[0].Cells[0].Weight = 3;
				Select(designer, table.Rows[0].Cells[0], table.Rows[0].Cells[1]);
				// Cell 0 has weight 3 against 1, yet both cells come out 300 / 2 = 150 wide.
				Invoke(designer, TableCommands.DistributeColumnsEvenly);
				Assert.Equal(150f, table.Rows[0].Cells[0].WidthF, 3);
				Invoke(designer, TableCommands.ConvertToLabels);
				// 3 rows by 2 columns give six labels, all selected, and the table leaves its
				// parent.
				Assert.Equal(6, Selection(designer).OfType<XRLabel>().Count());
				Assert.Null(table.Parent);
				XRTable other = AddTable(designer, 1, 2);
				Select(designer, other.Rows[0].Cells[1]);
				// Delete Table works from a selected cell, removing the whole table and unsiting
				// its cells.
				Invoke(designer, TableCommands.DeleteTable);
				Assert.Null(other.Parent);
				Assert.Null(other.Rows[0].Cells[1].Site);
			}
		}
			[Fact]
		public void PageSetupAppliesPaperKindOrientationAndMarginsFromTheDialog() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AcceptDialog<PageSetupEditorForm>(form => {
					// The dialog is filled before the command waits on it: A4 from the paper size
					// list, landscape and margins of 50, 60, 70 and 80.
					form.PaperSize = PageSizeInfo.CreatePaperSizeCollection(false).Single(size => size.Kind == PaperKind.A4);
					form.Landscape = true;
					form.MarginsF = new MarginsF(50, 60, 70, 80);
				});
				designer.Panel.ExecCommand(ReportCommand.PageSetup);
				Assert.Equal(PaperKind.A4, designer.Report.PaperKind);
				Assert.True(designer.Report.Landscape);
				// A4 is 827 by 1169 hundredths of an inch; landscape swaps them to 1169 by 827.
				Assert.Equal(new Size(1169, 827), designer.Report.PageSize);
				Assert.Equal(new Margins(50, 60, 70, 80), designer.Report.Margins);
			}
		}
		[Fact]
		public void PageMarginsArriveAt100DpiAndAreSetInTheReportsUnits() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.ReportUnit = ReportUnit.TenthsOfAMillimeter;
				// The margins arrive in hundredths of an inch and are converted to the report's
				// tenths of a millimeter: 100 becomes 100 × 2.54 = 254 and 50 becomes 127.
				designer.Panel.ExecCommand(ReportCommand.PageMargins, new object[] { new Margins(100, 100, 50, 50) });
				Assert.Equal(new Margins(254, 254, 127, 127), designer.Report.Margins);
				designer.Panel.ExecCommand(ReportCommand.PageOrientation, new object[] { PageOrientation.Landscape });
				Assert.True(designer.Report.Landscape);
			}
		}
			[Fact]
		public void ReportExplorerAddsAssignsSelectsAndPurgesStyles() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Add Style selects the new style, so the test can take it from the selection.
				Invoke(designer, ReportExplorerCommands.AddStyle);
				XRControlStyle style = Assert.IsType<XRControlStyle>(Selection(designer).Single());
				style.BackColor = Color.Red;
				Invoke(designer, ReportExplorerCommands.CloneStyle);
				Assert.Equal(2, designer.Report.StyleSheet.Count);
				Assert.NotNull(designer.Report.StyleSheet[1].Site);
				// An unnamed style equal in back color to an existing one reuses that style: the
				// label gets the first style's name and the sheet keeps two styles.
				Invoke(designer, ReportExplorerCommands.AssignStyleToXRControl, designer.Label, new XRControlStyle() { BackColor = Color.Red });
				Assert.Equal(style.Name, designer.Label.StyleName);
				Assert.Equal(2, designer.Report.StyleSheet.Count);
				// A named style with new colors is added as a third style and assigned.
				Invoke(designer, ReportExplorerCommands.AssignStyleToXRControl, designer.Label, new XRControlStyle() { Name = "blue", BackColor = Color.Blue });
				Assert.Equal("blue", designer.Label.StyleName);
				Select(designer, designer.Report.StyleSheet[2]);
				Invoke(designer, ReportExplorerCommands.SelectControlsWithStyle);
				Assert.Equal(new object[] { designer.Label }, Selection(designer));
				// Purge removes the styles no control uses, leaving only "blue", and unsites the
				// removed ones.
				Invoke(designer, ReportExplorerCommands.PurgeStyles);
				Assert.Equal(new[] { "blue" }, designer.Report.StyleSheet.Select(item => item.Name));
				Assert.Null(style.Site);
				Select(designer, designer.Report.StyleSheet[0]);
				// Deleting a style in use also clears the label's StyleName to an empty string.
				Invoke(designer, ReportExplorerCommands.DeleteStyle);
				Assert.Empty(designer.Report.StyleSheet);
				Assert.Equal(string.Empty, designer.Label.StyleName);
			}
		}
		[Fact]
		public void ReportExplorerAddsAssignsSelectsAndPurgesFormattingRules() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Invoke(designer, ReportExplorerCommands.AddFormattingRule);
				FormattingRule rule = Assert.IsType<FormattingRule>(Selection(designer).Single());
				Invoke(designer, ReportExplorerCommands.CloneFormattingRule);
				Invoke(designer, ReportExplorerCommands.AssignRuleToXRControl, designer.Label, rule);
				// Assigning the same rule twice must leave it on the label only once.
				Invoke(designer, ReportExplorerCommands.AssignRuleToXRControl, designer.Label, rule);
				Assert.Equal(new[] { rule }, designer.Label.FormattingRules);
				Select(designer, rule);
				Invoke(designer, ReportExplorerCommands.SelectControlsWithFormattingRule);
				Assert.Equal(new object[] { designer.Label }, Selection(designer));
				// Purge removes only the unused clone and keeps the assigned rule.
				Invoke(designer, ReportExplorerCommands.PurgeFormattingRules);
				Assert.Equal(new[] { rule }, designer.Report.FormattingRuleSheet);
				Select(designer, rule);
				// Deleting a rule also takes it off the label.
				Invoke(designer, ReportExplorerCommands.DeleteFormattingRule);
				Assert.Empty(designer.Report.FormattingRuleSheet);
				Assert.Empty(designer.Label.FormattingRules);
			}
		}
			[Fact]
		public void EditStylesOpensTheStyleSheetDialogOfTheReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Controls.Find with true searches nested controls for the button named
				// "addButton"; the style it adds must be sited.
				AcceptDialog<StyleSheetEditorForm>(form => ((Button)form.Controls.Find("addButton", true).Single()).PerformClick());
				Invoke(designer, UICommands.EditStyles);
				Assert.NotNull(designer.Report.StyleSheet.Single().Site);
			}
		}
			[Fact]
		public void NavigateToControlIsOfferedForAControlButNotForTheReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Navigate to Control is enabled for a selected control and disabled for the
				// selected report.
				MenuCommand navigate = FindCommand(designer, UICommands.NavigateToControl);
				Select(designer, designer.Label);
				Assert.True(navigate.Enabled);
				Select(designer, designer.Report);
				Assert.False(navigate.Enabled);
			}
		}
			[Fact]
		public void InsertBandCommandsAddABandOfTheirKindOnceAndReorderMovesItPastItsLike() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The inserted page header is selected and sited, after which the insert command
				// is disabled.
				Invoke(designer, BandCommands.InsertPageHeaderBand);
				PageHeaderBand header = Assert.IsType<PageHeaderBand>(Selection(designer).Single());
				Assert.NotNull(header.Site);
				Assert.False(FindCommand(designer, BandCommands.InsertPageHeaderBand).Enabled);
				// A second page header insert adds nothing, as the band list checked below has
				// only one header.
				Invoke(designer, BandCommands.InsertPageHeaderBand);
				Invoke(designer, BandCommands.InsertGroupHeaderBand);
				GroupHeaderBand first = (GroupHeaderBand)Selection(designer).Single();
				Invoke(designer, BandCommands.InsertGroupHeaderBand);
				GroupHeaderBand second = (GroupHeaderBand)Selection(designer).Single();
				second.Level = 1;
				// Moving second down swaps the group levels: first goes from 0 to 1 and second
				// from 1 to 0.
				Invoke(designer, ReorderBandsCommands.MoveDown);
				Assert.Equal(new Band[] { header, first, second, designer.Label.Band }, designer.Report.Bands);
				Assert.Equal(new[] { 1, 0 }, new[] { first.Level, second.Level });
				Select(designer, designer.Label.Band);
				// With the detail selected, Insert Sub Band adds exactly one sub band to it and
				// selects it.
				Invoke(designer, BandCommands.InsertSubBand);
				Assert.Same(Selection(designer).Single(), designer.Label.Band.SubBands.Single());
			}
		}
			[Fact]
		public void DroppedFieldsBecomeBoundControlsDirectlyOrThroughTheDropMenu() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				DataInfo[] fields = { new DataInfo(null, "Name", "Name"), new DataInfo(null, "Price", "Price") };
				IBandViewInfoService bandViewSvc = designer.Panel.GetService<IBandViewInfoService>();
				// The drop point is 10 right of and 20 below the detail's top-left corner on
				// screen.
				PointF screenPoint = PointF.Add(bandViewSvc.GetControlScreenBounds(detail).Location, new SizeF(10, 20));
				Invoke(designer, BandCommands.BindFieldToXRLabel, screenPoint, new[] { fields[1] }, detail);
				XRLabel label = Assert.IsType<XRLabel>(Selection(designer).Single());
				// The new label is bound to the dropped field by the expression "[Price]" and
				// placed at the drop point converted to detail coordinates.
				Assert.Equal("[Price]", label.ExpressionBindings.Single().Expression);
				Assert.Equal(bandViewSvc.ScreenToControl(new RectangleF(screenPoint, SizeF.Empty), detail).Location, label.BoundsF.Location);
				Assert.Same(detail, label.Parent);
				IDictionaryService dictionary = designer.Panel.GetService<IDictionaryService>();
				// The drop menu reads the dropped fields and the target band from the dictionary
				// service under these keys.
				dictionary.SetValue("DataInfos", fields);
				dictionary.SetValue("TargetControl", detail);
				ReportMenuCommandService menuService = (ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>();
				menuService.ShowContextMenu(MenuCommandServiceCommands.FieldDropMenu, 0, 40);
				menuService.ContextMenu.Items.Cast<ToolStripItem>().Single(item => item.Text == "Table with Field Names").PerformClick();
				menuService.ContextMenu.Close();
				XRTable table = Assert.IsType<XRTable>(Selection(designer).Single());
				// "Table with Field Names" builds a table whose first row holds the field names in
				// drop order, with sited cells.
				Assert.Equal(new[] { "Name", "Price" }, table.Rows.FirstRow.Cells.Select(cell => cell.Text));
				Assert.NotNull(table.Rows.FirstRow.Cells[1].Site);
			}
		}
			[Fact]
		public void CrossTabCellDeletionRemovesTheFieldsBehindCellsOfOneKind() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRCrossTab crossTab = AddControl(designer, new XRCrossTab());
				CrossTabDataField price = new CrossTabDataField() { FieldName = "Price" }, count = new CrossTabDataField() { FieldName = "Count" };
				CrossTabRowField product = new CrossTabRowField() { FieldName = "Product" };
				crossTab.DataFields.Add(price);
				crossTab.DataFields.Add(count);
				crossTab.RowFields.Add(product);
				XRCrossTabCell priceCell = new XRCrossTabCell() { Field = price }, countCell = new XRCrossTabCell() { Field = count }, productCell = new XRCrossTabCell() { Field = product };
				crossTab.Controls.AddRange(new XRControl[] { priceCell, countCell, productCell });
				CrossTabCommandHelper helper = new CrossTabCommandHelper(priceCell);
				// A data field cell and a row field cell together can't be deleted, while two data
				// field cells can.
				Assert.False(helper.CanDeleteCells(new[] { priceCell, productCell }));
				Assert.True(helper.CanDeleteCells(new[] { priceCell, countCell }));
				Assert.True(helper.DeleteCells(new[] { priceCell }));
				// Deleting the price cell removes only its data field, leaving count and the row
				// field.
				Assert.Equal(new[] { count }, crossTab.DataFields);
				Assert.Equal(new[] { product }, crossTab.RowFields);
			}
		}
			[Fact]
		public void DeleteLeavesTheReportAndLockedControlsAndSelectsTheParent() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRLabel locked = AddControl(designer, new XRLabel() { LockedInUserDesigner = true });
				Band detail = locked.Band;
				MenuCommand delete = FindCommand(designer, StandardCommands.Delete);
				Select(designer, designer.Report, locked);
				// Delete is disabled while the report is in the selection.
				Assert.False(delete.Enabled);
				Select(designer, designer.Label, locked);
				// Only the unlocked label is deleted: the locked one stays and the selection moves
				// to the parent band.
				delete.Invoke();
				Assert.Equal(new XRControl[] { locked }, detail.Controls);
				Assert.Null(designer.Label.Site);
				Assert.Equal(new object[] { detail }, Selection(designer));
			}
		}
		[Fact]
		public void CopyAndCutWithTheReportOrABandSelectedAreOffAndKeepWhatWasCopied() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Control view = designer.Panel.GetService<IBandViewInfoService>().View;
				ReportMenuCommandService menuService = (ReportMenuCommandService)designer.Panel.GetService<IMenuCommandService>();
				Select(designer, designer.Label);
				// Ctrl+C with the label selected puts it on the clipboard before the report and
				// band are selected.
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
				Select(designer, designer.Report, designer.Label.Band);
				menuService.ShowContextMenu(System.Windows.Forms.Design.MenuCommands.SelectionMenu, 0, 40);
				// With the report and a band selected, Cut and Copy are off while Paste stays on
				// for the copied label.
				Assert.Equal(new[] { "Cut:False", "Copy:False", "Paste:True" }, menuService.ContextMenu.Items.Cast<ToolStripItem>().Take(3).Select(x => x.Text + ":" + x.Enabled));
				menuService.ContextMenu.Close();
				// Copy and cut keystrokes with this selection must leave the clipboard as it was.
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.X));
				Select(designer, designer.Label.Band);
				Send(view, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.V));
				// Pasting into the band adds a copy of the label beside the original, so the band
				// holds two controls.
				Assert.Equal(2, designer.Label.Band.Controls.Count);
			}
		}
	}
}
