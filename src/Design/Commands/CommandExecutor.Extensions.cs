/*
 * Design-time command handlers for the report designer. One handler converts selected labels into
 * a one-row table, and the others toggle or set properties on character-comb, chart, gauge and
 * label controls. Each property handler switches on the current cmdID in four places: it reports
 * the property being changed through ModifiedPropertyName, reports a checked state through
 * OnUpdateCommandCheck, and applies the change in ModifyControl or ModifyComponent. The chart
 * handler also decides command availability from the selection and maps selected chart sub-objects
 * (FakeComponent) back to their parent chart. It opens editor and file dialogs that manage their
 * own designer transactions instead of the one the base class creates.
 */
using System;
using System.ComponentModel.Design;
using DevExpress.Data;
using DevExpress.Utils.Design;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Design;
using DevExpress.XtraCharts.Localization;
using DevExpress.XtraCharts.Native;
using DevExpress.XtraGauges.Core.Customization;
using DevExpress.XtraGauges.Core.Model;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using DevExpress.XtraReports.Native;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Drawing.Design;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Replaces two or more selected labels with a single table whose first row has one cell per
	/// label, all inside one designer transaction so the whole conversion undoes as one step.
	/// </summary>
	public class LabelsConvertToTableCommandExecutor : CommandExecutorBase {
		public static bool CanConvert(XRLabel[] labels, LockService lockService) {
			// Passes the lock service's change and delete checks as delegates, so locked labels
			// can block the conversion.
			return TableHelper.CanConvertLabelsToTable(labels, lockService.CanChangeComponent, lockService.CanDeleteComponent);
		}

		public LabelsConvertToTableCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		public override void ExecCommand(CommandID cmdID) {
			const string operationName = "Convert to Table";
			// The transaction is opened before the selection is read so that the table creation
			// and every label deletion below share one undo unit named operationName.
			DesignerTransaction transaction = this.designerHost.CreateTransaction(operationName);
			try {
				// Table cells also pass the XRLabel filter, so they are removed here; only
				// free-standing labels are converted.
				var labels = this.selectionServ.GetSelectedComponents().OfType<XRLabel>().Where(x => !( x is XRTableCell)).ToArray();
				// With zero or one label there is nothing to combine, so the transaction is
				// cancelled and nothing changes.
				if(labels.Length < 2) {
					transaction.Cancel();
					return;
				}
				// The new table is added to the parent of the first selected label.
				var container = labels[0].Parent;
				var table = TableHelper.GetTableFromLabels(labels.ToList());
				// Changing notifications are raised outward-in (container, table, row) before the
				// collections are filled, and the matching Changed notifications below are raised
				// in reverse order, keeping each pair nested.
				XRControlDesignerBase.RaiseCollectionChanging(container, this.changeServ);
				container.Controls.Add(table);
				this.designerHost.AddToContainer(table, false);
				XRControlDesignerBase.RaiseCollectionChanging(table, this.changeServ);
				var row = table.Rows.FirstRow;
				this.designerHost.AddToContainer(row, false);
				XRControlDesignerBase.RaiseCollectionChanging(row, this.changeServ);
				// Cell i is assumed to correspond to label i, so GetTableFromLabels must build the
				// first row in label order with one cell per label. Each label is destroyed only
				// after its replacement cell has been sited. Any exception here falls into the
				// catch and cancels the whole transaction.
				for(int i = 0; i < labels.Length; i++) {
					this.designerHost.AddToContainer(row.Cells[i]);
					this.designerHost.DestroyComponent(labels[i]);
				}
				// EndInit runs only after every cell is registered with the host and every label
				// is destroyed.
				table.EndInit();
				XRControlDesignerBase.RaiseCollectionChanged(row, this.changeServ);
				XRControlDesignerBase.RaiseCollectionChanged(table, this.changeServ);
				XRControlDesignerBase.RaiseCollectionChanged(container, this.changeServ);
				// The new table replaces the previous selection, so the destroyed labels are no
				// longer selected.
				this.selectionServ.SetSelectedComponents(new XRControl[] { table }, SelectionTypes.Replace);
				transaction.Commit();
			} catch {
				transaction.Cancel();
			}
		}
	}

	public class CharacterCombCommandExecutor : ControlCommandExecutor {
		public CharacterCombCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		/// <summary>
		/// Both auto-size commands report CellSizeMode, because each one flips a bit of that same
		/// flags value. Unrecognised commands yield an empty name.
		/// </summary>
		protected override string ModifiedPropertyName {
			get {
				if(this.cmdID == CharacterCombCommands.CellWidth) {
					return "CellWidth";
				}
				if(this.cmdID == CharacterCombCommands.CellHeight) {
					return "CellHeight";
				}
				if(this.cmdID == CharacterCombCommands.CellAutoWidth || this.cmdID == CharacterCombCommands.CellAutoHeight) {
					return "CellSizeMode";
				}
				if(this.cmdID == CharacterCombCommands.CellHorizontalSpacing) {
					return "CellHorizontalSpacing";
				}
				if(this.cmdID == CharacterCombCommands.CellVerticalSpacing) {
					return "CellVerticalSpacing";
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// The auto-size commands are checked when their bit is set in CellSizeMode. For example,
		/// with AutoWidth and AutoHeight both set, both menu items show as checked. Other commands
		/// and non-comb components are never checked.
		/// </summary>
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			var xrChart = component as XRCharacterComb;
			if(xrChart != null) {
				if(cmdID == CharacterCombCommands.CellAutoWidth) {
					return (xrChart.CellSizeMode & SizeMode.AutoWidth) > 0;
				}
				if(cmdID == CharacterCombCommands.CellAutoHeight) {
					return (xrChart.CellSizeMode & SizeMode.AutoHeight) > 0;
				}
			}			
			return false;
		}

		/// <summary>
		/// Size and spacing commands take their new value from GetParameter&lt;float&gt;, which is
		/// given the current value. The auto-size commands XOR their own bit, so running a command
		/// twice restores the original mode and the other bit is left untouched.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			var xrCharacterComb = xrControl as XRCharacterComb;
			if(xrCharacterComb != null) {
				if(this.cmdID == CharacterCombCommands.CellWidth) {
					xrCharacterComb.CellWidth = this.GetParameter<float>(xrCharacterComb.CellWidth);
				} else if(this.cmdID == CharacterCombCommands.CellHeight) {
					xrCharacterComb.CellHeight = this.GetParameter<float>(xrCharacterComb.CellHeight);
				} else if(cmdID == CharacterCombCommands.CellAutoWidth) {
					xrCharacterComb.CellSizeMode ^= SizeMode.AutoWidth;
				} else if(cmdID == CharacterCombCommands.CellAutoHeight) {
					xrCharacterComb.CellSizeMode ^= SizeMode.AutoHeight;
				} else if(this.cmdID == CharacterCombCommands.CellHorizontalSpacing) {
					xrCharacterComb.CellHorizontalSpacing = this.GetParameter<float>(xrCharacterComb.CellHorizontalSpacing);
				} else if(this.cmdID == CharacterCombCommands.CellVerticalSpacing) {
					xrCharacterComb.CellVerticalSpacing = this.GetParameter<float>(xrCharacterComb.CellVerticalSpacing);
				}
			}
		}
	}

	public class ChartCommandExecutor : ComponentCommandExecutor {
		/// <summary>
		/// The series-type commands are grouped so that one IndexOf lookup treats them alike. Each
		/// one adds a series whose view type comes from the command parameter.
		/// </summary>
		CommandID[] AddSeriesViewCommands = new CommandID[] { ChartCommands.AddSeriesViewBar, ChartCommands.AddSeriesViewLine,
															  ChartCommands.AddSeriesViewArea, ChartCommands.AddSeriesViewRange,
															  ChartCommands.AddSeriesViewPieAndDoughnut, ChartCommands.AddSeriesViewRadarAndPolar,
															  ChartCommands.AddSeriesViewOther };
		/// <summary>
		/// These commands skip the base transaction. Load and the three editor commands open their
		/// own transaction around a dialog, while RunDesigner, AddDataSource and Save open none
		/// here.
		/// </summary>
		protected override bool ShouldCreateTransaction { get { return this.cmdID != ChartCommands.RunDesigner && 
																	   this.cmdID != ChartCommands.AddDataSource && 
																	   this.cmdID != ChartCommands.Load &&
																	   this.cmdID != ChartCommands.Save && 
																	   this.cmdID != ChartCommands.EditSeries && 
																	   this.cmdID != ChartCommands.EditAnnotations &&
																	   this.cmdID != ChartCommands.EditPalettes; } }
		/// <summary>
		/// Gives localized undo names for adding or removing series and annotations. All other
		/// commands fall back to the base description.
		/// </summary>
		protected override string TransactionDescription{
			get{
				if(Array.IndexOf(AddSeriesViewCommands, this.cmdID) >= 0){
					return ChartLocalizer.GetString(ChartStringId.MenuAddSeries);
				}else if(this.cmdID == ChartCommands.RemoveSeries){
					return ChartLocalizer.GetString(ChartStringId.MenuRemoveSeries);
				}else if(this.cmdID == ChartCommands.AddTextAnnotation || this.cmdID == ChartCommands.AddImageAnnotation){
					return ChartLocalizer.GetString(ChartStringId.MenuEditAddAnnotation);
				}else if(this.cmdID == ChartCommands.RemoveAnnotation){
					return ChartLocalizer.GetString(ChartStringId.MenuRemoveAnnotation);
				}else{
					return base.TransactionDescription;
				}
			}
		}
		/// <summary>
		/// Series and annotation commands report the collection property they change, not an
		/// individual item.
		/// </summary>
		protected override string ModifiedPropertyName {
			get {
				if (Array.IndexOf(AddSeriesViewCommands, this.cmdID) >= 0 || this.cmdID == ChartCommands.RemoveSeries) {
					return "Series";
				} else if(this.cmdID == ChartCommands.AddTextAnnotation || this.cmdID == ChartCommands.AddImageAnnotation || this.cmdID == ChartCommands.RemoveAnnotation){
					return "Annotations";
				} else if(this.cmdID == ChartCommands.AppearanceName) {
					return "AppearanceName";
				} else if(this.cmdID == ChartCommands.PaletteName) {
					return "PaletteName";
				}
				return string.Empty; 
			}
		}
		/// <summary>
		/// Applying an appearance also writes PaletteBaseColorNumber (see ModifyComponent), so both
		/// properties are listed for this command.
		/// </summary>
		protected override string[] ActualModifiedPropertyNames {
			get {
				if(this.cmdID == ChartCommands.AppearanceName) {
					return new string[] { "AppearanceName", "PaletteBaseColorNumber" };
				}
				return base.ActualModifiedPropertyNames;
			}
		}
		public ChartCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }

		#region Update status
		/// <summary>
		/// Chart-level commands are enabled only when exactly one item is selected and it is a
		/// chart or a chart sub-object. Every other command requires each selected item to qualify.
		/// The remove commands require every item to be a FakeComponent wrapping a Series or an
		/// Annotation respectively.
		/// </summary>
		public void OnCommandStatus(object sender, EventArgs e) {
			MenuCommand cmd = (MenuCommand)sender;
			ArrayList componentsToModify = new ArrayList(base.selectionServ.GetSelectedComponents());
			if(cmd.CommandID == ChartCommands.RunDesigner || cmd.CommandID == ChartCommands.AddDataSource || cmd.CommandID == ChartCommands.Save ||
				cmd.CommandID == ChartCommands.Load || cmd.CommandID == ChartCommands.AppearanceName || cmd.CommandID == ChartCommands.PaletteName) {
				cmd.Supported = cmd.Enabled = componentsToModify.Count == 1 && (componentsToModify[0] is XRChart || componentsToModify[0] is FakeComponent);
			} else {
				cmd.Supported = cmd.Enabled = componentsToModify.TrueForAll((component) => {
					if(cmd.CommandID == ChartCommands.RemoveSeries) {
						return component is FakeComponent && ((FakeComponent)component).Object is Series;
					} else if(cmd.CommandID == ChartCommands.RemoveAnnotation) {
						return component is FakeComponent && ((FakeComponent)component).Object is Annotation;
					} else {
						return component is XRChart || component is FakeComponent;
					}
				});
			}
		}
		#endregion

		#region Executing
		/// <summary>
		/// Collapses the selection to distinct charts: each FakeComponent is replaced by its Parent
		/// and duplicates are skipped. For example, selecting a chart and two of its series yields
		/// a single entry, so the command runs once for that chart. Components of any other kind
		/// are dropped.
		/// </summary>
		protected override ArrayList GetComponentsForExecCommand() {
			ArrayList res = new ArrayList();			
			foreach(IComponent component in base.GetComponentsForExecCommand()){
				if (component is XRChart && !res.Contains(component)){
					res.Add(component);
                }
                else if (component is FakeComponent && !res.Contains(((FakeComponent)component).Parent))
                {
					res.Add(((FakeComponent)component).Parent);
                }
			}
			return res;
		}
		protected override void ModifyComponent(IComponent component) {
			var xrChart = component as XRChart;
			// Anything that is not a chart is ignored, so a command without a matching branch also
			// does nothing.
			if (xrChart == null) return;

			if(cmdID == ChartCommands.RunDesigner) {
				XRChartDesigner chartDesigner = (XRChartDesigner)designerHost.GetDesigner(xrChart);
				chartDesigner.ShowWizard();
			} else if(cmdID == ChartCommands.AddDataSource) {
				IMenuCommandServiceEx menuService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
				// Adding a data source is forwarded to the global AddNewDataSource report command,
				// with the owner window and this chart as arguments.
				menuService.GlobalInvoke(ReportCommands.AddNewDataSource, designerHost.GetOwnerWindow(), xrChart);
			} else if(cmdID == ChartCommands.Load) {
				LoadLayout(xrChart);
			} else if(cmdID == ChartCommands.Save) {
				SaveLayout(xrChart);
			} else if (Array.IndexOf(AddSeriesViewCommands, this.cmdID) >= 0) {
				// Series names come from GenerateName, and the view type is the command parameter.
				xrChart.Series.Add(xrChart.Series.GenerateName(), this.GetParameter<ViewType>());
			} else if(cmdID == ChartCommands.EditSeries) {
				EditSeries(xrChart);
			} else if(cmdID == ChartCommands.RemoveSeries) {
				// The chart is passed so that only sub-objects belonging to this chart are
				// removed.
				RemoveSelectedFakeComponents<Series>(component);
			} else if(cmdID == ChartCommands.AddTextAnnotation) {
				xrChart.Annotations.AddTextAnnotation();
			} else if(cmdID == ChartCommands.AddImageAnnotation) {
				xrChart.Annotations.AddImageAnnotation();
			} else if(cmdID == ChartCommands.EditAnnotations) {
				EditAnnotations(xrChart);
			} else if(cmdID == ChartCommands.RemoveAnnotation) {
				RemoveSelectedFakeComponents<Annotation>(component);
			} else if(cmdID == ChartCommands.AppearanceName) {
				// The parameter is a pair of appearance name and palette base color number. The
				// chart's current pair is passed to GetParameter, and both chart properties are
				// then assigned from the returned pair.
				var names = GetParameter<Tuple<string, int>>(new Tuple<string, int>(xrChart.AppearanceName, xrChart.PaletteBaseColorNumber));
				xrChart.AppearanceName = names.Item1;
				xrChart.PaletteBaseColorNumber = names.Item2;
			} else if(cmdID == ChartCommands.PaletteName) {
				xrChart.PaletteName = this.GetParameter<string>(xrChart.PaletteName);
			} else if(cmdID == ChartCommands.EditPalettes) {
				EditPalettes(xrChart);
			}
		}
		/// <summary>
		/// A transaction is opened only after the user confirms a file. A read or load failure
		/// cancels it and shows the exception to the user.
		/// </summary>
		void LoadLayout(XRChart chart) {
			using(DevExpress.Utils.CommonDialogs.IOpenFileDialog dlg = DevExpress.XtraPrinting.Native.DialogCreator.CreateOpenFileDialog()) {
				dlg.Filter = "XML files(*.xml)|*.xml|All files (*.*)|*.*";
				if(dlg.ShowDialog() == Utils.CommonDialogs.Internal.DialogResult.OK) {
					DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.MenuLoad));
					try {
						using(var stream = new FileStream(dlg.FileName, FileMode.Open, FileAccess.Read)) {
							chart.LoadFromStream(stream);
						}
						transaction.Commit();
					}
					catch(Exception e) {
						transaction.Cancel();
						NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), e);
					}
				}
			}
		}
		/// <summary>
		/// Saving does not change the chart, so no transaction is used. FileMode.Create overwrites
		/// an existing file, and exceptions from writing are not caught here.
		/// </summary>
		void SaveLayout(XRChart chart) {
			using(DevExpress.Utils.CommonDialogs.ISaveFileDialog dlg = DevExpress.XtraPrinting.Native.DialogCreator.CreateSaveFileDialog()) {
				dlg.Filter = "XML files(*.xml)|*.xml|All files (*.*)|*.*";
				if(dlg.ShowDialog() == Utils.CommonDialogs.Internal.DialogResult.OK) {
					using(var stream = new FileStream(dlg.FileName, FileMode.Create)) {
						chart.SaveToStream(stream);
					}
				}
			}
		}
		/// <summary>
		/// PerformChanging and PerformChanged bracket the modal editor, so everything edited in the
		/// dialog is reported as one change inside one transaction. The transaction uses the
		/// add-series menu text as its name.
		/// </summary>
		void EditSeries(XRChart chart){
			using(SeriesCollectionForm editorForm = new SeriesCollectionForm(chart.Chart)) {
				DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.MenuAddSeries));
				try {
					chart.Chart.PerformChanging();
					editorForm.ShowDialog();
					chart.Chart.PerformChanged();
					transaction.Commit();
				}
				catch(Exception e) {
					transaction.Cancel();
					NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), e);
				}
			}
		}
		/// <summary>
		/// The form inherits the designer's look and feel and is initialized with the chart before
		/// the transaction starts. The modal editing is bracketed the same way as in EditSeries.
		/// </summary>
		void EditAnnotations(XRChart chart) {
			using(AnnotationCollectionEditorForm editorForm = new AnnotationCollectionEditorForm(chart.AnnotationRepository)) {
				editorForm.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
				editorForm.Initialize(chart.Chart);
				DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.MenuEditAddAnnotation));
				try {
					chart.Chart.PerformChanging();
					editorForm.ShowDialog();
					chart.Chart.PerformChanged();
					transaction.Commit();
				}
				catch(Exception e) {
					transaction.Cancel();
					NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), e);
				}
			}
		}
		/// <summary>
		/// The dialog opens on the chart's current palette. Change notifications for the chart
		/// surround the dialog with no member specified.
		/// </summary>
		void EditPalettes(XRChart chart) {
			using(PaletteEditorForm paletteEditorForm = new PaletteEditorForm(chart.Chart.Container, chart.PaletteRepository)) {
				paletteEditorForm.LookAndFeel.ParentLookAndFeel = designerHost.GetLookAndFeel();
				paletteEditorForm.CurrentPalette = chart.Chart.Palette;
				DesignerTransaction transaction = designerHost.CreateTransaction(ChartLocalizer.GetString(ChartStringId.MenuEditPalettes));
				try {
					this.changeServ.OnComponentChanging(chart, null);
					paletteEditorForm.StartPosition = FormStartPosition.CenterScreen;
					paletteEditorForm.ShowDialog();
					Palette selectedPalette = paletteEditorForm.CurrentPalette;
					// Choosing no palette, or the same palette, changes nothing except the
					// notifications. A different palette also switches AppearanceName to the first
					// appearance whose PaletteName matches. If no appearance matches,
					// AppearanceName is left as it was.
					if(selectedPalette != null && selectedPalette.Name != chart.PaletteName) {
						chart.PaletteName = selectedPalette.Name;
						foreach(ChartAppearance ap in chart.AppearanceRepository) {
							if(ap.PaletteName == selectedPalette.Name) {
								chart.AppearanceName = ap.Name;
								break;
							}
						}
					}
					this.changeServ.OnComponentChanged(chart, null, null, null);
					transaction.Commit();
				}
				catch(Exception e) {
					transaction.Cancel();
					NotificationService.ShowException<XtraReport>(designerHost.GetLookAndFeel(), designerHost.GetOwnerWindow(), e);
				}
			}
		}
		/// <summary>
		/// Removes the selected sub-objects of type T that belong to this chart. Each one is
		/// selected alone and deleted through the standard Delete command, and locked items are
		/// skipped. Afterwards the chart itself is selected.
		/// </summary>
		void RemoveSelectedFakeComponents<T>(IComponent chart) {
			IMenuCommandServiceEx menuCommandService = designerHost.GetService<IMenuCommandService, IMenuCommandServiceEx>();
			var componentsToRemove = base.GetSelectedComponents().OfType<FakeComponent>().Where(c => c.Object is T && object.Equals(c.Parent, chart));
			foreach(var component in componentsToRemove) {
				if(XtraReports.Design.LockService.GetInstance(designerHost).CanDeleteComponent(component)) {
					this.selectionServ.SetSelectedComponents(new object[] { component }, SelectionTypes.Replace);
					menuCommandService.GlobalInvoke(StandardCommands.Delete);
				}
			}
			this.selectionServ.SetSelectedComponents(new object[] { chart }, SelectionTypes.Replace);
		}
		#endregion
	}
	public class GaugeCommandExecutor : ControlCommandExecutor {
		public GaugeCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		/// <summary>
		/// Both theme commands report ViewTheme. ViewTypeStyle reports a combined name, and
		/// ActualModifiedPropertyNames lists the two real properties it writes.
		/// </summary>
		protected override string ModifiedPropertyName {
			get {
				if(this.cmdID == GaugeCommands.ViewThemeLight || this.cmdID == GaugeCommands.ViewThemeDark) {
					return "ViewTheme";
				}
				if(this.cmdID == GaugeCommands.ViewTypeStyle) {
					return "ViewTypeAndStyle";
				}
				return string.Empty;
			}
		}
		protected override string[] ActualModifiedPropertyNames {
			get {
				if(this.cmdID == GaugeCommands.ViewTypeStyle){
                    return new string[] { "ViewType", "ViewStyle" };
				}
				return base.ActualModifiedPropertyNames;
			}
		}
		/// <summary>
		/// A theme command is checked only when the gauge's ViewTheme equals that command's theme.
		/// </summary>
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			var xrGauge = component as XRGauge;
			if(xrGauge != null) {
				if(cmdID == GaugeCommands.ViewThemeLight) {
					return xrGauge.ViewTheme == DashboardGaugeTheme.Light;
				}
				if(cmdID == GaugeCommands.ViewThemeDark) {
					return xrGauge.ViewTheme == DashboardGaugeTheme.Dark;
				}
			}
			return false;
		}
		/// <summary>
		/// The theme commands set a fixed value rather than toggling it, so repeating one leaves
		/// the theme as it is. For ViewTypeStyle, the type and style both come from a tuple
		/// parameter, and a null parameter leaves the gauge unchanged.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			var xrGauge = xrControl as XRGauge;
			if(xrGauge != null) {
				if(this.cmdID == GaugeCommands.ViewThemeLight){
					xrGauge.ViewTheme = DashboardGaugeTheme.Light;
                } else if(this.cmdID == GaugeCommands.ViewThemeDark) {
					xrGauge.ViewTheme = DashboardGaugeTheme.Dark;
                } else if(this.cmdID == GaugeCommands.ViewTypeStyle) {
					var values = this.GetParameter<Tuple<DashboardGaugeType, DashboardGaugeStyle>>();
					if(values != null) {
						xrGauge.ViewType = values.Item1;
						xrGauge.ViewStyle = values.Item2;
                    }
                }
            }
        }
    }
	public class LabelCommandExecutor : ControlCommandExecutor {
		public LabelCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}

		protected override string ModifiedPropertyName {
			get {
				if(this.cmdID == LabelCommands.AutoWidth) {
					return "AutoWidth";
				}
				if(this.cmdID == LabelCommands.WordWrap) {
					return "WordWrap";
				}
				if(this.cmdID == LabelCommands.CanShrink) {
					return "CanShrink";
				}
				if(this.cmdID == LabelCommands.CanGrow) {
					return "CanGrow";
				}
				return string.Empty;
			}
		}
		/// <summary>
		/// The checked state mirrors the label's boolean property for the command. Non-label
		/// components are never checked.
		/// </summary>
		public override bool OnUpdateCommandCheck(IComponent component, CommandID cmdID) {
			var xrLabel = component as XRLabel;
			if(xrLabel != null) {
				if(cmdID == LabelCommands.AutoWidth) {
					return xrLabel.AutoWidth;
				}
				if(cmdID == LabelCommands.WordWrap) {
					return xrLabel.WordWrap;
				}
				if(cmdID == LabelCommands.CanShrink) {
					return xrLabel.CanShrink;
				}
				if(cmdID == LabelCommands.CanGrow) {
					return xrLabel.CanGrow;
				}
			}
			return false;
		}
		/// <summary>
		/// Each command inverts its own boolean property on the label, so running it twice restores
		/// the original value.
		/// </summary>
		protected override void ModifyControl(XRControl xrControl) {
			var xrLabel = xrControl as XRLabel;
			if(xrLabel != null) {
				if(this.cmdID == LabelCommands.AutoWidth) {
					xrLabel.AutoWidth = !xrLabel.AutoWidth;
				}
				if(cmdID == LabelCommands.WordWrap) {
					xrLabel.WordWrap = !xrLabel.WordWrap;
				}
				if(cmdID == LabelCommands.CanShrink) {
					xrLabel.CanShrink = !xrLabel.CanShrink;
				}
				if(cmdID == LabelCommands.CanGrow) {
					xrLabel.CanGrow = !xrLabel.CanGrow;
				}
			}
		}
	}
}
