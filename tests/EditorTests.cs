/*
 * Tests that open the report designer's property editors as the property grid would and check what
 * each editor returns and leaves behind. Each test builds a component in an OpenDesigner and
 * points a GridEditorService at one of its properties. It then sets the Dialog or DropDown
 * callback, or calls DriveModal for an editor that runs its own modal loop. Next it calls Edit and
 * checks the returned value, the component and the designer container. GridEditorService is both
 * the context and the service provider handed to the editor. It answers the editor service itself
 * and forwards every other service request to the designer host.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UI.CrossTab;
using Xunit;

namespace Tests {
	// Opens a property's editor the way the property grid does: the editor named by the property,
	// a context on the component, and an editor service that drives the dialog or drop-down shown;
	// a dialog driven to OK has its OK button clicked.
	sealed class GridEditorService : ITypeDescriptorContext, IWindowsFormsEditorService, IUIService {
		/// <summary>
		/// Service provider of the designer; every service except the editor service, and
		/// IUIService once ServeHostDialogs has run, is looked up here.
		/// </summary>
		readonly IServiceProvider host;
		readonly object component;
		readonly PropertyDescriptor property;
		/// <summary>
		/// Called with each form an editor shows through the editor service; its return is the
		/// DialogResult the editor receives. It is invoked without a null check, so it must be set
		/// before editing a property whose editor opens a dialog.
		/// </summary>
		public Func<Form, DialogResult> Dialog;
		/// <summary>
		/// Receives the control passed to DropDownControl. CloseDropDown does nothing, so the
		/// drop-down ends when this callback returns, and any selection must be made inside it.
		/// </summary>
		public Action<Control> DropDown;
		public GridEditorService(OpenDesigner designer, object component, string propertyName) {
			host = designer.Host;
			this.component = component;
			// The collection's name indexer gives null for a name the component lacks, and the
			// failure then surfaces only on the first use of the descriptor.
			property = TypeDescriptor.GetProperties(component)[propertyName];
		}
		/// <summary>
		/// Read from the descriptor on every call; this is null if the property declares no
		/// UITypeEditor.
		/// </summary>
		public UITypeEditor Editor { get { return (UITypeEditor)property.GetEditor(typeof(UITypeEditor)); } }
		public object Edit() {
			// The editor starts from the property's current value. Use the overload to start from
			// another value, as the Cancel checks do.
			return Edit(property.GetValue(component));
		}
		public object Edit(object value) {
			// The editor's result is only returned and is never written back to the property, so
			// tests compare the return value or the object the editor changed in place.
			return Editor.EditValue(this, this, value);
		}
		/// <summary>
		/// Looked up through IDesignerHost each time, so components added during an edit are
		/// visible.
		/// </summary>
		public IContainer Container { get { return ((IDesignerHost)host.GetService(typeof(IDesignerHost))).Container; } }
		public object Instance { get { return component; } }
		public PropertyDescriptor PropertyDescriptor { get { return property; } }
		/// <summary>
		/// Raises ComponentChanged for the edited property with null old and new values.
		/// </summary>
		public void OnComponentChanged() {
			((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanged(component, property, null, null);
		}
		/// <summary>
		/// Raises ComponentChanging and always answers true, so an editor never sees a change
		/// refused.
		/// </summary>
		public bool OnComponentChanging() {
			((IComponentChangeService)GetService(typeof(IComponentChangeService))).OnComponentChanging(component, property);
			return true;
		}
		public object GetService(Type serviceType) {
			// Only the editor service is answered by this object; a null result from the host is
			// passed through unchanged.
			return serviceType == typeof(IWindowsFormsEditorService) ? this : host.GetService(serviceType);
		}
		/// <summary>
		/// No-op: the drop-down's lifetime is the DropDown callback.
		/// </summary>
		public void CloseDropDown() {
		}
		void IWindowsFormsEditorService.DropDownControl(Control control) {
			DropDown(control);
		}
		DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog) {
			// Shown non-modally so the callback can read and change a live form. Hide in finally
			// keeps a failing callback from leaving the dialog visible.
			dialog.Show();
			try {
				DialogResult result = Dialog(dialog);
				// The OK button is searched for recursively. It is clicked only when the result is
				// OK and exactly one button has that name, so the dialog's own OK handler runs
				// before the editor sees the result.
				Control[] okButtons = dialog.Controls.Find("okButton", true);
				if(result == DialogResult.OK && okButtons.Length == 1)
					((Button)okButtons[0]).PerformClick();
				return result;
			} finally {
				dialog.Hide();
			}
		}
		// Dialogs shown through the host's UI service are driven the same way.
		public GridEditorService ServeHostDialogs() {
			((IServiceContainer)host.GetService(typeof(IServiceContainer))).AddService(typeof(IUIService), this);
			// Returns this so it can be chained onto the constructor.
			return this;
		}
		DialogResult IUIService.ShowDialog(Form form) {
			return ((IWindowsFormsEditorService)this).ShowDialog(form);
		}
		/// <summary>
		/// The remaining IUIService members answer without showing anything: messages are dropped,
		/// a message with buttons answers OK, and every error throws so the test fails where a user
		/// would see one.
		/// </summary>
		System.Collections.IDictionary IUIService.Styles { get { return new System.Collections.Hashtable(); } }
		bool IUIService.CanShowComponentEditor(object component) { return false; }
		IWin32Window IUIService.GetDialogOwnerWindow() { return null; }
		void IUIService.SetUIDirty() { }
		bool IUIService.ShowComponentEditor(object component, IWin32Window parent) { return false; }
		void IUIService.ShowError(string message) { throw new InvalidOperationException(message); }
		void IUIService.ShowError(Exception ex) { throw ex; }
		void IUIService.ShowError(Exception ex, string message) { throw new InvalidOperationException(message, ex); }
		void IUIService.ShowMessage(string message) { }
		void IUIService.ShowMessage(string message, string caption) { }
		DialogResult IUIService.ShowMessage(string message, string caption, MessageBoxButtons buttons) { return DialogResult.OK; }
		bool IUIService.ShowToolWindow(Guid toolWindow) { return false; }
		// A dialog the editor shows with ShowDialog itself is driven once its modal loop idles: OK
		// clicks its OK button where it has one, any other result closes it with that result.
		public static void DriveModal<T>(Func<T, DialogResult> drive, Func<T, bool> match = null) where T : Form {
			EventHandler idle = null;
			idle = (s, e) => {
				T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
				if(form == null)
					return;
				// Unhooked before driving, so later idle events during or after the drive never
				// pick up a second form.
				Application.Idle -= idle;
				DialogResult result = drive(form);
				Control[] okButtons = form.Controls.Find("okButton", true);
				// Setting DialogResult on a modal form closes it with that result; the OK click is
				// expected to close it through the dialog's own handling.
				if(result == DialogResult.OK && okButtons.Length == 1)
					((Button)okButtons[0]).PerformClick();
				else
					form.DialogResult = result;
			};
			Application.Idle += idle;
		}
		/// <summary>
		/// Single throws unless exactly one control of that name exists anywhere under owner, and
		/// the cast throws if it is not a Button.
		/// </summary>
		public static void Click(Control owner, string name) {
			((Button)owner.Controls.Find(name, true).Single()).PerformClick();
		}
	}

	public class EditorTests {
		[Fact]
		public void SubBandsEditorAddsASubBandOnOkAndDropsItOnCancel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Report.Bands[0];
				GridEditorService grid = new GridEditorService(designer, detail, "SubBands");
				Assert.IsType<SubBandCollectionEditor>(grid.Editor);
				grid.Dialog = form => {
					Assert.Equal("Sub-Band Collection Editor", form.Text);
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				// The editor hands back the band's own collection instance rather than a new one.
				Assert.Same(detail.SubBands, grid.Edit());
				SubBand subBand = Assert.Single(detail.SubBands);
				Assert.Contains(subBand, designer.Host.Container.Components.Cast<IComponent>());
				// The new sub-band is parented to the band that was edited.
				Assert.Same(detail, subBand.Parent);
				grid.Dialog = form => {
					GridEditorService.Click(form, "removeButton");
					GridEditorService.Click(form, "addButton");
					GridEditorService.Click(form, "addButton");
					// Removes the existing sub-band and adds two, but Cancel must undo all three
					// changes.
					return DialogResult.Cancel;
				};
				grid.Edit();
				Assert.Same(subBand, Assert.Single(detail.SubBands));
				// The two sub-bands created during the cancelled run must not remain as container
				// components.
				Assert.Equal(1, designer.Host.Container.Components.OfType<SubBand>().Count());
			}
		}
		[Fact]
		public void ControlParametersEditorNamesEachNewParameterAfterTheNamesInUse() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRCrossTab crossTab = new XRCrossTab() { Name = "crossTab" };
				// One parameter already holds suffix 1, so the two added ones must take 2 and 3
				// and not reuse 1.
				crossTab.Parameters.Add(new XRControlParameter() { Name = "xrControlParameter1" });
				designer.Report.Bands[0].Controls.Add(crossTab);
				designer.Host.Container.Add(crossTab, crossTab.Name);
				GridEditorService grid = new GridEditorService(designer, crossTab, "Parameters");
				grid.Dialog = form => {
					GridEditorService.Click(form, "addButton");
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				grid.Edit();
				// Existing entries keep their place and new ones follow in the order they were
				// added.
				Assert.Equal(new[] { "xrControlParameter1", "xrControlParameter2", "xrControlParameter3" }, crossTab.Parameters.Select(p => p.Name));
			}
		}
		[Fact]
		public void ParameterBindingsEditorShowsItsOwnDialogAndKeepsTheAddedBinding() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				designer.Report.Bands[0].Controls.Add(subreport);
				designer.Host.Container.Add(subreport, subreport.Name);
				// The subreport must be added to both the band and the container before its editor
				// is opened.
				GridEditorService grid = new GridEditorService(designer, subreport, "ParameterBindings");
				grid.Dialog = form => {
					Assert.IsType<ParameterBindingCollectionEditorForm>(form);
					Assert.Equal("Parameter Binding Collection Editor", form.Text);
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				grid.Edit();
				Assert.Single(subreport.ParameterBindings);
			}
		}
		[Fact]
		public void CrossTabFieldsEditorEditsACopyAndWritesItBackOnlyOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRCrossTab crossTab = new XRCrossTab() { Name = "crossTab" };
				crossTab.RowFields.Add(new CrossTabRowField() { FieldName = "Country" });
				designer.Report.Bands[0].Controls.Add(crossTab);
				designer.Host.Container.Add(crossTab, crossTab.Name);
				GridEditorService grid = new GridEditorService(designer, crossTab, "RowFields");
				grid.Dialog = form => {
					GridEditorService.Click(form, "addButton");
					// Runs inside the dialog after the add, so it sees the cross-tab before any
					// OK.
					Assert.Single(crossTab.RowFields);
					return DialogResult.Cancel;
				};
				grid.Edit();
				// After Cancel the original field is still there, with its field name unchanged.
				Assert.Equal("Country", Assert.Single(crossTab.RowFields).FieldName);
				grid.Dialog = form => {
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				grid.Edit();
				// The original Country field plus the one added; editing row fields must not touch
				// DataFields.
				Assert.Equal(2, crossTab.RowFields.Count);
				Assert.Empty(crossTab.DataFields);
			}
		}
		[Fact]
		public void CalculatedFieldsEditorCreatesTheFieldInTheDesignerAndSelectsIt() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Report, "CalculatedFields");
				ISelectionService selection = (ISelectionService)designer.Host.GetService(typeof(ISelectionService));
				grid.Dialog = form => {
					Assert.IsType<CalculatedFieldCollectionEditorForm>(form);
					GridEditorService.Click(form, "addButton");
					// Checked inside the dialog: adding makes the new field the primary selection
					// at once.
					Assert.Same(designer.Report.CalculatedFields[0], selection.PrimarySelection);
					return DialogResult.OK;
				};
				grid.Edit();
				CalculatedField field = Assert.Single(designer.Report.CalculatedFields);
				Assert.Contains(field, designer.Host.Container.Components.Cast<IComponent>());
			}
		}
		/// <summary>
		/// Binds the report to a Shop data set whose Products table has Name (string) and Price
		/// (decimal) columns, with Products as data member. It adds a group header grouped on
		/// fieldName and registers it, leaving it as the only selected component.
		/// </summary>
		static GroupHeaderBand AddGroupHeader(OpenDesigner designer, string fieldName) {
			System.Data.DataSet dataSet = new System.Data.DataSet("Shop");
			System.Data.DataTable products = dataSet.Tables.Add("Products");
			products.Columns.Add("Name", typeof(string));
			products.Columns.Add("Price", typeof(decimal));
			designer.Report.DataSource = dataSet;
			designer.Report.DataMember = "Products";
			GroupHeaderBand groupHeader = new GroupHeaderBand() { Name = "groupHeader" };
			groupHeader.GroupFields.Add(new GroupField() { FieldName = fieldName });
			designer.Report.Bands.Add(groupHeader);
			designer.Host.Container.Add(groupHeader, groupHeader.Name);
			((ISelectionService)designer.Host.GetService(typeof(ISelectionService))).SetSelectedComponents(new[] { groupHeader });
			return groupHeader;
		}
		[Fact]
		public void GroupFieldsEditorListsEachFieldByIndexAndFieldName() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GroupHeaderBand groupHeader = AddGroupHeader(designer, "Name");
				GridEditorService grid = new GridEditorService(designer, groupHeader, "GroupFields");
				grid.Dialog = form => {
					GridEditorService.Click(form, "addButton");
					ListBox items = (ListBox)form.Controls.Find("itemList", true).Single();
					// Items read as index, dash and field name. The new field has no name, so its
					// entry is its index alone: "1".
					Assert.Equal(new[] { "0 - Name", "1" }, items.Items.Cast<string>());
					return DialogResult.OK;
				};
				grid.Edit();
				Assert.Equal(2, groupHeader.GroupFields.Count);
			}
		}
		[Fact]
		public void FieldNameEditorPicksAFieldOfTheReportsDataMember() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Edits the FieldName of the group field created by the helper, whose name starts
				// as Name.
				GroupField groupField = AddGroupHeader(designer, "Name").GroupFields[0];
				GridEditorService grid = new GridEditorService(designer, groupField, "FieldName");
				Assert.IsType<FieldNameEditor>(grid.Editor);
				grid.DropDown = picker => {
					// The picker is hosted in a shown form so its tree is live. It is removed
					// again before the form is disposed, since disposing a form disposes its child
					// controls.
					using(Form host = new Form()) {
						host.Controls.Add(picker);
						host.Show();
						TreeView tree = (TreeView)picker.Controls.Find("treeView", true).Single();
						// Nodes are named data member, dot, column; the current FieldName Name
						// preselects Products.Name.
						Assert.Equal("Products.Name", tree.SelectedNode.Name);
						tree.SelectedNode = tree.Nodes.Find("Products.Price", true).Single();
						host.Controls.Remove(picker);
					}
				};
				// Picking Products.Price yields just the column name, without the data member
				// prefix.
				Assert.Equal("Price", grid.Edit());
			}
		}
		[Fact]
		public void ReportDataMemberEditorPicksAListOfTheDataSource() {
			using(OpenDesigner designer = new OpenDesigner()) {
				AddGroupHeader(designer, "Name");
				// Cleared so the editor opens with nothing chosen; Products is the data set's only
				// table, hence the only entry.
				designer.Report.DataMember = string.Empty;
				GridEditorService grid = new GridEditorService(designer, designer.Report, "DataMember");
				grid.DropDown = control => {
					using(Form host = new Form()) {
						host.Controls.Add(control);
						host.Show();
						ListBox members = (ListBox)control;
						Assert.Equal(new[] { "Products" }, members.Items.Cast<string>());
						members.SelectedIndex = 0;
						host.Controls.Remove(control);
					}
				};
				// The selected list name is returned as the new DataMember.
				Assert.Equal("Products", grid.Edit());
			}
		}
		[Fact]
		public void FormatStringEditorReturnsThePickedStandardFormatOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label, "TextFormatString");
				grid.Dialog = form => {
					((ListBox)form.Controls.Find("formatList", true).Single()).SelectedItem = "{0:n2}";
					// The first line of the preview, trimmed, shows the sample value formatted
					// with the picked pattern.
					Assert.Equal("1,234.50", form.Controls.Find("previewLabel", true).Single().Text.Split('\n')[0].Trim());
					return DialogResult.OK;
				};
				Assert.Equal("{0:n2}", grid.Edit());
				grid.Dialog = form => {
					((TextBox)form.Controls.Find("patternBox", true).Single()).Text = "{0:c2}";
					return DialogResult.Cancel;
				};
				// Cancel hands back the value passed in, ignoring the pattern typed into the box.
				Assert.Equal("{0:n2}", grid.Edit("{0:n2}"));
			}
		}
		[Fact]
		public void LocalizationEditorAppliesTheEditedTranslationOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// A "de" translation of the label's Text is added, and the designer is switched to
				// "de" so the editor opens on that language.
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				designer.Panel.GetService<IMenuCommandService>().FindCommand(LocalizationCommands.Language).Invoke("de");
				GridEditorService grid = new GridEditorService(designer, designer.Report, "LocalizationItems");
				grid.Dialog = form => {
					Assert.Equal("de", ((ComboBox)form.Controls.Find("languageBox", true).Single()).SelectedItem);
					DataGridView rows = (DataGridView)form.Controls.Find("grid", true).Single();
					// One row per component for the language, named in the Component column; only
					// the label has a "de" item here.
					Assert.Equal("label", Assert.Single(rows.Rows.Cast<DataGridViewRow>()).Cells["Component"].Value);
					rows.Rows[0].Cells["Value"].Value = "Servus";
					return DialogResult.OK;
				};
				grid.Edit();
				// OK updates both the label's current Text and the stored "de" item.
				Assert.Equal("Servus", designer.Label.Text);
				Assert.Equal("Servus", designer.Report.LocalizationItems.Single(item => item.Culture == "de").Value);
			}
		}
		[Fact]
		public void GroupSortingSummaryEditorWritesTheDialogsChoiceIntoTheSummaryOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GroupHeaderBand groupHeader = AddGroupHeader(designer, "Name");
				// Captured before editing, to prove the editor fills this same object instead of
				// replacing it.
				XRGroupSortingSummary summary = groupHeader.SortingSummary;
				GridEditorService grid = new GridEditorService(designer, groupHeader, "SortingSummary");
				grid.Dialog = form => {
					ComboBox fields = (ComboBox)form.Controls.Find("fieldBox", true).Single();
					// The field list offers the data member's columns in table order.
					Assert.Equal(new[] { "Name", "Price" }, fields.Items.Cast<string>());
					fields.Text = "Price";
					((CheckBox)form.Controls.Find("enabledBox", true).Single()).Checked = true;
					((ComboBox)form.Controls.Find("sortOrderBox", true).Single()).SelectedItem = XRColumnSortOrder.Descending;
					return DialogResult.OK;
				};
				Assert.Same(summary, grid.Edit());
				Assert.True(summary.Enabled);
				Assert.Equal("Price", summary.FieldName);
				Assert.Equal(XRColumnSortOrder.Descending, summary.SortOrder);
				// The dialog never sets the function; after OK it holds Sum.
				Assert.Equal(SummaryFunc.Sum, summary.Function);
			}
		}
		[Fact]
		public void PdfPasswordEditorKeepsTheOptionsAndTheirNewPasswordsOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.XtraPrinting.PdfExportOptions pdf = designer.Report.ExportOptions.Pdf;
				GridEditorService grid = new GridEditorService(designer, pdf, "PasswordSecurityOptions");
				grid.Dialog = form => {
					form.Controls.Find("openPasswordBox", true).Single().Text = "secret";
					return DialogResult.OK;
				};
				// The options object is edited in place and returned; the typed open password is
				// kept on OK.
				Assert.Same(pdf.PasswordSecurityOptions, grid.Edit());
				Assert.Equal("secret", pdf.PasswordSecurityOptions.OpenPassword);
			}
		}
		[Fact]
		public void WatermarkEditorCopiesTheEditedWatermarkIntoTheReportsOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.XtraPrinting.Drawing.Watermark watermark = designer.Report.Watermark;
				// Counts every ComponentChanged the host raises during the two edits.
				int changes = 0;
				((IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService))).ComponentChanged += (s, e) => changes++;
				GridEditorService grid = new GridEditorService(designer, designer.Report, "Watermark");
				grid.Dialog = form => {
					form.Controls.Find("textBox", true).Single().Text = "Draft";
					return DialogResult.OK;
				};
				// The dialog edits a copy whose values are copied into the report's existing
				// watermark, so the same instance comes back with the new text.
				Assert.Same(watermark, grid.Edit());
				Assert.Equal("Draft", watermark.Text);
				Assert.Equal(1, changes);
				// The same Dialog sets the same text again. The count must stay at 1, so an edit
				// that changes nothing raises no change notification.
				grid.Edit();
				Assert.Equal(1, changes);
			}
		}
		[Fact]
		public void FormattingRulesEditorGivesTheControlTheRulesMovedToItsListOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				FormattingRule rule = new FormattingRule() { Name = "highlight" };
				designer.Report.FormattingRuleSheet.Add(rule);
				// The formatting rules dialog is shown through the host's UI service, so this
				// object is registered there before editing.
				GridEditorService grid = new GridEditorService(designer, designer.Label, "FormattingRules").ServeHostDialogs();
				grid.Dialog = form => {
					((ListBox)form.Controls.Find("availableList", true).Single()).SelectedItem = rule;
					GridEditorService.Click(form, "addButton");
					return DialogResult.Cancel;
				};
				grid.Edit();
				// Cancel leaves the rule unassigned even though it was moved to the control's list
				// in the dialog.
				Assert.Empty(designer.Label.FormattingRules);
				grid.Dialog = form => {
					((ListBox)form.Controls.Find("availableList", true).Single()).SelectedItem = rule;
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				};
				Assert.Same(designer.Label.FormattingRules, grid.Edit());
				// OK returns the label's own collection, now holding the rule moved to it.
				Assert.Same(rule, Assert.Single(designer.Label.FormattingRules));
			}
		}
		[Fact]
		public void RuleSheetAndStyleSheetEditorsAddAComponentToTheDesignerAndTheSheet() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Both sheet properties live on the report; each run adds one item and confirms
				// with OK.
				foreach(string property in new[] { "FormattingRuleSheet", "StyleSheet" }) {
					GridEditorService grid = new GridEditorService(designer, designer.Report, property);
					grid.Dialog = form => {
						GridEditorService.Click(form, "addButton");
						return DialogResult.OK;
					};
					grid.Edit();
				}
				Assert.Contains(Assert.Single(designer.Report.FormattingRuleSheet), designer.Host.Container.Components.Cast<IComponent>());
				Assert.Contains(Assert.Single(designer.Report.StyleSheet), designer.Host.Container.Components.Cast<IComponent>());
			}
		}
		/// <summary>
		/// Storage tool with fixed answers: standard URLs are reported as supported, so the URL
		/// editor offers a drop-down list of a.repx and b.repx.
		/// </summary>
		sealed class StorageTool : DevExpress.XtraReports.Native.IReportStorageToolInteractive {
			public string GetNewUrl() { return "new.repx"; }
			public string SetNewData(XtraReport report, string defaultUrl) { return defaultUrl; }
			public string[] GetStandardUrls(ITypeDescriptorContext context) { return new[] { "a.repx", "b.repx" }; }
			public bool GetStandardUrlsSupported(ITypeDescriptorContext context) { return true; }
		}
		[Fact]
		public void ReportUrlEditorPicksAStandardUrlAndNoneGivesAnEmptyUrl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				designer.Report.Bands[0].Controls.Add(subreport);
				designer.Host.Container.Add(subreport, subreport.Name);
				// Registration is global, so it is undone in finally to keep later tests from
				// seeing this tool.
				DevExpress.XtraReports.Native.ReportStorageServiceInteractive.RegisterTool(new StorageTool());
				try {
					GridEditorService grid = new GridEditorService(designer, subreport, "ReportSourceUrl");
					// Captured by the drop-down callback, so changing it between edits changes
					// which item the second edit picks.
					string pick = "b.repx";
					grid.DropDown = control => {
						using(Form host = new Form()) {
							host.Controls.Add(control);
							host.Show();
							ListBox picker = (ListBox)control;
							// The list starts with a (none) entry ahead of the tool's standard
							// URLs.
							Assert.Equal(new[] { "(none)", "a.repx", "b.repx" }, picker.Items.Cast<string>());
							picker.SelectedItem = pick;
							host.Controls.Remove(control);
						}
					};
					Assert.Equal("b.repx", grid.Edit("a.repx"));
					pick = "(none)";
					// Picking (none) gives an empty URL rather than keeping the value passed in.
					Assert.Equal(string.Empty, grid.Edit("a.repx"));
				} finally {
					DevExpress.XtraReports.Native.ReportStorageServiceInteractive.RegisterTool(null);
				}
			}
		}
		[Fact]
		public void LookUpValuesEditorWritesTheTypedRowsBackOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DevExpress.XtraReports.Parameters.Parameter parameter = new DevExpress.XtraReports.Parameters.Parameter() { Type = typeof(int) };
				DevExpress.XtraReports.Parameters.StaticListLookUpSettings settings = new DevExpress.XtraReports.Parameters.StaticListLookUpSettings();
				parameter.LookUpSettings = settings;
				// The settings belong to an int parameter registered in the designer, so typed
				// text becomes int values.
				designer.Host.Container.Add(parameter, "parameter");
				GridEditorService grid = new GridEditorService(designer, settings, "LookUpValues");
				GridEditorService.DriveModal<LookUpValuesEditorForm>(form => {
					DataGridView rows = (DataGridView)form.Controls.Find("grid", true).Single();
					rows.Rows.Add("7", "Seven");
					return DialogResult.OK;
				});
				Assert.Same(settings.LookUpValues, grid.Edit());
				DevExpress.XtraReports.Parameters.LookUpValue value = Assert.Single(settings.LookUpValues);
				// The row typed as text "7" comes back as the int 7, with the description
				// unchanged.
				Assert.Equal(7, value.Value);
				Assert.Equal("Seven", value.Description);
			}
		}
		[Fact]
		public void ParametersEditorAddsANamedParameterOnOkAndDropsItOnCancel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Report, "Parameters");
				// DriveModal drives only one form, so it is called again before each Edit.
				GridEditorService.DriveModal<DevExpress.XtraReports.Design.ParameterEditor.ReportParameterCollectionEditorForm>(form => {
					GridEditorService.Click(form, "addButton");
					return DialogResult.Cancel;
				});
				grid.Edit();
				Assert.Empty(designer.Report.Parameters);
				Assert.Empty(designer.Host.Container.Components.OfType<DevExpress.XtraReports.Parameters.Parameter>());
				GridEditorService.DriveModal<DevExpress.XtraReports.Design.ParameterEditor.ReportParameterCollectionEditorForm>(form => {
					GridEditorService.Click(form, "addButton");
					return DialogResult.OK;
				});
				grid.Edit();
				Assert.Equal("parameter1", Assert.Single(designer.Report.Parameters).Name);
				// The parameter is registered in the container under its generated name.
				Assert.Same(designer.Report.Parameters[0], designer.Host.Container.Components["parameter1"]);
			}
		}
		[Fact]
		public void FontEditorReturnsTheFontDialogsFontOnOk() {
			using(OpenDesigner designer = new OpenDesigner()) {
				GridEditorService grid = new GridEditorService(designer, designer.Label, "Font");
				System.Drawing.Font font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold);
				Form designForm = (Form)designer.Tool.DesignForm;
				GridEditorService.DriveModal<Form>(form => {
					// The dialog is closed from inside through its OK button; the returned OK
					// clicks nothing more, since no control is named okButton.
					Descendants(form).OfType<Button>().First(button => button.Text == "OK").PerformClick();
					return DialogResult.OK;
				}, form => form != designForm);
				System.Drawing.Font result = Assert.IsType<System.Drawing.Font>(grid.Edit(font));
				Assert.Equal(font.Size, result.Size);
				// Only size and style are compared with the font passed in.
				Assert.Equal(font.Style, result.Style);
			}
		}
		/// <summary>
		/// Yields every control under parent depth-first, each one before its own children; the
		/// parent itself is not included.
		/// </summary>
		static System.Collections.Generic.IEnumerable<Control> Descendants(Control parent) {
			foreach(Control child in parent.Controls) {
				yield return child;
				foreach(Control descendant in Descendants(child))
					yield return descendant;
			}
		}
		[Fact]
		public void ImageAlignmentEditorPicksAPositionAndIsOffForAStretchedImage() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRPictureBox pictureBox = new XRPictureBox() { Name = "pictureBox" };
				designer.Report.Bands[0].Controls.Add(pictureBox);
				designer.Host.Container.Add(pictureBox, pictureBox.Name);
				GridEditorService grid = new GridEditorService(designer, pictureBox, "ImageAlignment");
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				// The button click alone makes the choice; no other step is needed.
				grid.DropDown = control => GridEditorService.Click(control, "BottomRight");
				Assert.Equal(DevExpress.XtraPrinting.ImageAlignment.BottomRight, grid.Edit());
				pictureBox.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
				// Stretching fills the box, so the editor's style becomes None.
				Assert.Equal(UITypeEditorEditStyle.None, grid.Editor.GetEditStyle(grid));
			}
		}
		[Fact]
		public void ImageItemEditorPaintsTheItemsImageInsideAFrame() {
			using(System.Drawing.Bitmap red = new System.Drawing.Bitmap(4, 4))
			using(System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(20, 20))
			using(System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas)) {
				using(System.Drawing.Graphics redGraphics = System.Drawing.Graphics.FromImage(red))
					redGraphics.Clear(System.Drawing.Color.Red);
				graphics.Clear(System.Drawing.Color.White);
				var item = new DevExpress.XtraPrinting.Drawing.ImageItem("image1", new DevExpress.XtraPrinting.Drawing.ImageSource(red));
				UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetEditor(item, typeof(UITypeEditor));
				Assert.True(editor.GetPaintValueSupported(null));
				editor.PaintValue(new PaintValueEventArgs(null, item, graphics, new System.Drawing.Rectangle(0, 0, 20, 20)));
				// The 4 by 4 red image is drawn scaled so that the centre pixel (10,10) is red.
				Assert.Equal(System.Drawing.Color.Red.ToArgb(), canvas.GetPixel(10, 10).ToArgb());
				// The left edge at (0,10) is not white, so something (a frame) is painted around
				// the image.
				Assert.NotEqual(System.Drawing.Color.White.ToArgb(), canvas.GetPixel(0, 10).ToArgb());
			}
		}
		[Fact]
		public void StyleColorEditorPaintsAColorTheStyleDoesNotSetAsEmpty() {
			using(OpenDesigner designer = new OpenDesigner())
			using(System.Drawing.Bitmap canvas = new System.Drawing.Bitmap(20, 20))
			using(System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(canvas)) {
				XRControlStyle style = new XRControlStyle();
				designer.Report.StyleSheet.Add(style);
				designer.Host.Container.Add(style, "style1");
				GridEditorService grid = new GridEditorService(designer, style, "BackColor");
				Assert.IsType<XrControlStyleColorEditor>(grid.Editor);
				graphics.Clear(System.Drawing.Color.White);
				grid.Editor.PaintValue(new PaintValueEventArgs(grid, System.Drawing.Color.Red, graphics, new System.Drawing.Rectangle(0, 0, 20, 20)));
				// BackColor is not set on the style, so painting Red leaves the centre white even
				// though Red was passed.
				Assert.Equal(System.Drawing.Color.White.ToArgb(), canvas.GetPixel(10, 10).ToArgb());
				style.BackColor = System.Drawing.Color.Red;
				grid.Editor.PaintValue(new PaintValueEventArgs(grid, System.Drawing.Color.Red, graphics, new System.Drawing.Rectangle(0, 0, 20, 20)));
				// Once the style sets BackColor, the same call paints the centre red.
				Assert.Equal(System.Drawing.Color.Red.ToArgb(), canvas.GetPixel(10, 10).ToArgb());
			}
		}
		[Fact]
		public void GlyphStyleEditorReturnsTheStyleChosenWithEnter() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRCheckBox checkBox = new XRCheckBox() { Name = "checkBox" };
				designer.Report.Bands[0].Controls.Add(checkBox);
				designer.Host.Container.Add(checkBox, checkBox.Name);
				GridEditorService grid = new GridEditorService(designer, checkBox, "GlyphStyle");
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				grid.DropDown = control => {
					DevExpress.XtraEditors.ImageListBoxControl picker = (DevExpress.XtraEditors.ImageListBoxControl)control;
					// A new check box starts on StandardBox1, shown as the picker's selected item.
					Assert.Equal(DevExpress.XtraPrinting.GlyphStyle.StandardBox1, ((DevExpress.XtraEditors.Controls.ImageListBoxItem)picker.SelectedItem).Value);
					picker.SelectedItem = DevExpress.XtraPrinting.GlyphStyle.Circle;
					// OnPreviewKeyDown is protected, so reflection invokes it to deliver Return as
					// a key press would.
					typeof(Control).GetMethod("OnPreviewKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(picker, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
				};
				Assert.Equal(DevExpress.XtraPrinting.GlyphStyle.Circle, grid.Edit());
			}
		}
		[Fact]
		public void EditorNameEditorReturnsTheEditorChosenOnItsCategoryTab() {
			using(OpenDesigner designer = new OpenDesigner()) {
				EditOptions options = designer.Label.EditOptions;
				GridEditorService grid = new GridEditorService(designer, options, "EditorName");
				// With EditOptions not enabled the editor offers no UI at all.
				Assert.Equal(UITypeEditorEditStyle.None, grid.Editor.GetEditStyle(grid));
				options.Enabled = true;
				Assert.Equal(UITypeEditorEditStyle.DropDown, grid.Editor.GetEditStyle(grid));
				grid.DropDown = control => {
					TabControl tabs = Descendants(control).OfType<TabControl>().Single();
					TabPage numeric = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == "Numeric");
					tabs.SelectedTab = numeric;
					ListBox editors = Descendants(numeric).OfType<ListBox>().Single();
					// The Numeric tab's second entry; Return then confirms it.
					editors.SelectedIndex = 1;
					typeof(Control).GetMethod("OnPreviewKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(editors, new object[] { new PreviewKeyDownEventArgs(Keys.Return) });
				};
				// Starting from Text, the Numeric tab's second entry yields Decimal.
				Assert.Equal("Decimal", grid.Edit("Text"));
			}
		}
	}
}
