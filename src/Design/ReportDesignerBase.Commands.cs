/*
 * Registers the designer's command executors with the command handler, each with its status
 * handler, gives the host the dictionary the field drop menu reads its fields from, and refreshes
 * the commands' status when the selection changes. Executors of commands that act on the selected
 * controls get a status that enables them while any control is selected and checks them by the
 * primary selection's state. The report's language, kept by this designer, shows on the report
 * as its XRLanguage property. The report's verbs run its wizard and its binding map.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design {
	public partial class ReportDesignerBase {
		/// <summary>
		/// Returns false here; subclasses can override it.
		/// </summary>
		public virtual bool IsEUD { get { return false; } }
		/// <summary>
		/// A new collection is built on every read. Each verb invokes its command globally through
		/// the menu service, so the executor registered for that command ID, such as
		/// EditBindingsCommandExecutor below, does the work.
		/// </summary>
		public override DesignerVerbCollection Verbs {
			get {
				IMenuCommandService menuService = (IMenuCommandService)GetService(typeof(IMenuCommandService));
				return new DesignerVerbCollection(new[] {
					new DesignerVerb("Design in Report Wizard...", (sender, e) => menuService.GlobalInvoke(VerbCommands.ReportWizard)),
					new DesignerVerb("Edit Bindings...", (sender, e) => menuService.GlobalInvoke(VerbCommands.EditBindings))
				});
			}
		}
		/// <summary>
		/// Without a command handler, nothing is registered. A DictionaryService is added only when
		/// the host has none, so one that is already present is kept.
		/// </summary>
		protected virtual void ActivateMenuCommands() {
			if(commandHandler == null)
				return;
			if(fDesignerHost.GetService<IDictionaryService>() == null)
				fDesignerHost.AddService(typeof(IDictionaryService), new DictionaryService());
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			// Every selection change asks the handler to refresh command status, so that status
			// handlers which read the selection, like the ones below, are run again.
			if(selectionService != null)
				selectionService.SelectionChanged += (sender, e) => commandHandler.UpdateCommandStatus();
			ExpandCollapseBandsCommandExecutor expandCollapseExecutor = new ExpandCollapseBandsCommandExecutor(fDesignerHost);
			// Each registration gives the executor, a status handler (null where none is given),
			// true, and then the command IDs it handles.
			commandHandler.AddCommandExecutor(expandCollapseExecutor, expandCollapseExecutor.OnStatus, true, BandCommands.ExpandAll, BandCommands.CollapseAll, BandCommands.CollapseAllButSelected);
			LabelsConvertToTableCommandExecutor convertToTableExecutor = new LabelsConvertToTableCommandExecutor(fDesignerHost);
			// ConvertToTable uses this designer's status handler rather than one from its
			// executor.
			commandHandler.AddCommandExecutor(convertToTableExecutor, OnConvertToTableStatus, true, LabelCommands.ConvertToTable);
			ChartCommandExecutor chartExecutor = new ChartCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(chartExecutor, chartExecutor.OnCommandStatus, true, ChartCommands.RunDesigner, ChartCommands.AddDataSource, ChartCommands.Load, ChartCommands.Save,
				ChartCommands.AddSeriesViewArea, ChartCommands.AddSeriesViewBar, ChartCommands.AddSeriesViewLine, ChartCommands.AddSeriesViewOther, ChartCommands.AddSeriesViewPieAndDoughnut,
				ChartCommands.AddSeriesViewRadarAndPolar, ChartCommands.AddSeriesViewRange, ChartCommands.EditSeries, ChartCommands.RemoveSeries, ChartCommands.AddTextAnnotation,
				ChartCommands.AddImageAnnotation, ChartCommands.EditAnnotations, ChartCommands.RemoveAnnotation, ChartCommands.AppearanceName, ChartCommands.PaletteName, ChartCommands.EditPalettes);
			// AddControlCommandExecutor wires UpdateControlCommandStatus as the status handler, so
			// these commands are enabled by the primary selection and checked by what the executor
			// reports.
			AddControlCommandExecutor(new LabelCommandExecutor(fDesignerHost), LabelCommands.AutoWidth, LabelCommands.WordWrap, LabelCommands.CanShrink, LabelCommands.CanGrow);
			AddControlCommandExecutor(new CharacterCombCommandExecutor(fDesignerHost), CharacterCombCommands.CellWidth, CharacterCombCommands.CellHeight, CharacterCombCommands.CellAutoWidth,
				CharacterCombCommands.CellAutoHeight, CharacterCombCommands.CellHorizontalSpacing, CharacterCombCommands.CellVerticalSpacing);
			AddControlCommandExecutor(new GaugeCommandExecutor(fDesignerHost), GaugeCommands.ViewThemeLight, GaugeCommands.ViewThemeDark, GaugeCommands.ViewTypeStyle);
			// Both table executors share OnTableCommandStatus, so they are enabled when any
			// selected component belongs to a table.
			commandHandler.AddCommandExecutor(new TableCommonCommandExecutor(fDesignerHost), OnTableCommandStatus, true, TableCommands.DeleteTable, TableCommands.SelectTable,
				TableCommands.SelectRow, TableCommands.SelectColumn, TableCommands.ConvertToLabels);
			commandHandler.AddCommandExecutor(new DistributeTableCommandExecutor(fDesignerHost), OnTableCommandStatus, true, TableCommands.DistributeRowsEvenly, TableCommands.DistributeColumnsEvenly);
			ShapeCommandExecutor shapeExecutor = new ShapeCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(shapeExecutor, shapeExecutor.OnCommandStatus, true, ShapeCommands.Stretch, ShapeCommands.Type);
			SparklineCommandExecutor sparklineExecutor = new SparklineCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(sparklineExecutor, sparklineExecutor.OnCommandStatus, true, SparklineCommands.View, SparklineCommands.AddDataSource);
			// Page, style, binding, band and zoom registrations pass null instead of a status
			// handler.
			commandHandler.AddCommandExecutor(new PageCommandExecutor(fDesignerHost), null, true, PageCommands.PaperKind, PageCommands.Orientation, PageCommands.Margins);
			commandHandler.AddCommandExecutor(new PageSetupCommandExecutor(fDesignerHost), null, true, PageCommands.PageSetup);
			commandHandler.AddCommandExecutor(new ReportExplorerCommandExecutor(fDesignerHost), null, true, ReportExplorerCommands.AddStyle, ReportExplorerCommands.DeleteStyle,
				ReportExplorerCommands.EditStyles, ReportExplorerCommands.CloneStyle, ReportExplorerCommands.PurgeStyles, ReportExplorerCommands.ClearStyles,
				ReportExplorerCommands.SelectControlsWithStyle, ReportExplorerCommands.AddFormattingRule, ReportExplorerCommands.DeleteFormattingRule,
				ReportExplorerCommands.EditFormattingRules, ReportExplorerCommands.CloneFormattingRule, ReportExplorerCommands.PurgeFormattingRules,
				ReportExplorerCommands.ClearFormattingRules, ReportExplorerCommands.SelectControlsWithFormattingRule, ReportExplorerCommands.AddDataSource,
				ReportExplorerCommands.AssignStyleToXRControl, ReportExplorerCommands.AssignRuleToXRControl);
			commandHandler.AddCommandExecutor(new EditStylesCommandExecutor(fDesignerHost), null, true, UICommands.EditStyles);
			commandHandler.AddCommandExecutor(new EditBindingsCommandExecutor(fDesignerHost), null, true, VerbCommands.EditBindings);
			NavigateToControlCommandExecutor navigateExecutor = new NavigateToControlCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(navigateExecutor, navigateExecutor.OnStatus, true, UICommands.NavigateToControl);
			InsertBandCommandExecutor insertBandExecutor = new InsertBandCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(insertBandExecutor, insertBandExecutor.OnStatus, true, BandCommands.InsertTopMarginBand, BandCommands.InsertBottomMarginBand,
				BandCommands.InsertReportHeaderBand, BandCommands.InsertReportFooterBand, BandCommands.InsertPageHeaderBand, BandCommands.InsertPageFooterBand,
				BandCommands.InsertGroupHeaderBand, BandCommands.InsertGroupFooterBand, BandCommands.InsertDetailBand, BandCommands.InsertDetailReportBand,
				BandCommands.InsertSubBand, BandCommands.InsertVerticalDetailBand, BandCommands.InsertVerticalHeaderBand, BandCommands.InsertVerticalTotalBand);
			commandHandler.AddCommandExecutor(new ReorderBandsCommandExecutor(fDesignerHost), null, true, ReorderBandsCommands.MoveUp, ReorderBandsCommands.MoveDown);
			commandHandler.AddCommandExecutor(new BindFieldCommandExecutor(fDesignerHost), null, true, BandCommands.BindFieldToXRLabel, BandCommands.BindFieldToXRCheckBox,
				BandCommands.BindFieldToXRPictureBox, BandCommands.BindFieldsToXRTable);
			DeleteCommandExecutor deleteExecutor = new DeleteCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(deleteExecutor, deleteExecutor.OnStatus, true, StandardCommands.Delete);
			ClipboardCommandExecutor clipboardExecutor = new ClipboardCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(clipboardExecutor, clipboardExecutor.OnStatus, true, StandardCommands.Copy, StandardCommands.Cut, StandardCommands.Paste);
			// FormattingCommandExecutor supplies its own list of command IDs and gets the same
			// primary-selection status as the other control executors.
			AddControlCommandExecutor(new FormattingCommandExecutor(fDesignerHost), FormattingCommandExecutor.Commands);
			commandHandler.AddCommandExecutor(new ZoomCommandExecutor(fDesignerHost), null, true, ZoomCommands.ZoomIn, ZoomCommands.ZoomOut);
			PivotGridCommandExecutor pivotGridExecutor = new PivotGridCommandExecutor(fDesignerHost);
			commandHandler.AddCommandExecutor(pivotGridExecutor, pivotGridExecutor.OnCommandStatus, true, PivotGridCommands.AddField);
			// The pivot grid designer verb takes its status from pivotGridExecutor, not from its
			// own executor.
			commandHandler.AddCommandExecutor(new PivotGridDesignerCommandExecutor(fDesignerHost), pivotGridExecutor.OnCommandStatus, true, VerbCommands.PivotGridDesigner);
			// These are partial methods, so a call compiles away wherever no part of the class
			// implements it.
			AddFavoritePropertiesCommand();
			AddReportCommands();
			AddWizardCommands();
			AddControlCommandExecutor(new BarCodeCommandExecutor(fDesignerHost), BarCodeCommands.Symbology, BarCodeCommands.AutoModule, BarCodeCommands.ShowText);
			AddLayoutCommands();
		}
		partial void AddFavoritePropertiesCommand();
		partial void AddReportCommands();
		partial void AddWizardCommands();
		/// <summary>
		/// The descriptor is created on ReportDesignerBase, so reads and writes of XRLanguage go to
		/// this designer's property and not to the report. The assignment replaces any entry of
		/// that name.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties) {
			base.PreFilterProperties(properties);
			properties["XRLanguage"] = TypeDescriptor.CreateProperty(typeof(ReportDesignerBase), "XRLanguage", typeof(string));
		}
		/// <summary>
		/// The command is always supported. Components that are not labels are dropped, and a
		/// missing selection service gives an empty array. CanConvert decides from the labels and
		/// the lock service.
		/// </summary>
		void OnConvertToTableStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			XRLabel[] labels = selectionService != null ? selectionService.GetSelectedComponents().OfType<XRLabel>().ToArray() : new XRLabel[0];
			command.Supported = true;
			command.Enabled = LabelsConvertToTableCommandExecutor.CanConvert(labels, LockService.GetInstance(fDesignerHost));
		}
		/// <summary>
		/// Enabled when at least one selected component resolves to a table through
		/// TableHelper.GetTable.
		/// </summary>
		void OnTableCommandStatus(object sender, EventArgs e) {
			MenuCommand command = (MenuCommand)sender;
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			command.Supported = true;
			command.Enabled = selectionService != null && selectionService.GetSelectedComponents().Cast<object>().Any(item => TableHelper.GetTable(item) != null);
		}
		/// <summary>
		/// The lambda captures the executor, so each registered command's status is checked against
		/// the executor that runs it.
		/// </summary>
		void AddControlCommandExecutor(CommandExecutorBase executor, params CommandID[] commandIDs) {
			commandHandler.AddCommandExecutor(executor, (sender, e) => UpdateControlCommandStatus(executor, (MenuCommand)sender), true, commandIDs);
		}
		/// <summary>
		/// Only the primary selection counts. It must be an XRControl for the command to be
		/// enabled, and the executor decides whether it is checked for that command ID. Other
		/// selected controls are not consulted.
		/// </summary>
		void UpdateControlCommandStatus(CommandExecutorBase executor, MenuCommand command) {
			ISelectionService selectionService = fDesignerHost.GetService<ISelectionService>();
			XRControl control = selectionService != null ? selectionService.PrimarySelection as XRControl : null;
			command.Supported = true;
			command.Enabled = control != null;
			command.Checked = control != null && executor.OnUpdateCommandCheck(control, command.CommandID);
		}
	}
}
