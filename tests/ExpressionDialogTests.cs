/*
 * Exercises the report designer's expression, condition and filter-string dialogs. Each test runs
 * a property's UITypeEditor, or XRDialogRunner, and fills the shown form from a callback, then
 * checks the value written back. PropertyEditorContext acts as both the type-descriptor context
 * and the editor service, so when an editor asks for a dialog, the form reaches its ShowDialog,
 * where the test's callback fills it and OK is pressed or the chosen result is set. Tests that
 * pass a null callback rely instead on a DialogDriver, or on the timer-based ModalDriver from
 * WhenShown, to drive the modal form. The driver must exist before the call that shows the dialog.
 * FindAll walks a control tree to reach controls nested inside a form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.FilterString;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class ExpressionDialogTests {
		/// <summary>
		/// Data item whose three public properties give the field lists and filter columns the
		/// tests expect, in declaration order: Name, Price, InStock.
		/// </summary>
		public class Product {
			public string Name { get; set; }
			public decimal Price { get; set; }
			public bool InStock { get; set; }
		}

		// The property grid's context on one property of a component: its editor, and an editor
		// service that shows a dialog modeless, lets the test fill it in, then clicks its OK button.
		sealed class PropertyEditorContext : ITypeDescriptorContext, IWindowsFormsEditorService {
			/// <summary>
			/// Designer host that supplies the container and every service except the editor
			/// service.
			/// </summary>
			readonly IDesignerHost host;
			/// <summary>
			/// Test callback that fills the shown form and returns the button that ends it; the
			/// filter tests pass null because a DialogDriver handles their dialogs.
			/// </summary>
			readonly Func<Form, DialogResult> fill;
			public PropertyEditorContext(OpenDesigner designer, object component, string propertyName, Func<Form, DialogResult> fill) {
				host = designer.Host;
				Instance = component;
				PropertyDescriptor = TypeDescriptor.GetProperties(component)[propertyName];
				this.fill = fill;
			}
			public object Instance { get; private set; }
			public PropertyDescriptor PropertyDescriptor { get; private set; }
			public IContainer Container { get { return host.Container; } }
			public UITypeEditor Editor { get { return (UITypeEditor)PropertyDescriptor.GetEditor(typeof(UITypeEditor)); } }
			public void EditAndSet() {
				// Passes this object as both context and provider, so the editor's request for
				// IWindowsFormsEditorService gets this object and its ShowDialog drives the form.
				// Whatever the editor returns is written back, even when a cancel leaves it
				// unchanged.
				object value = Editor.EditValue(this, this, PropertyDescriptor.GetValue(Instance));
				PropertyDescriptor.SetValue(Instance, value);
			}
			public object GetService(Type serviceType) {
				// Answers only the editor-service request itself and forwards every other type to
				// the designer host, so editors see the designer's real services.
				return serviceType == typeof(IWindowsFormsEditorService) ? this : host.GetService(serviceType);
			}
			/// <summary>
			/// Change notifications from the editor are ignored, and OnComponentChanging always
			/// allows the change; EditAndSet writes the value through the descriptor.
			/// </summary>
			public void OnComponentChanged() {
			}
			public bool OnComponentChanging() {
				return true;
			}
			public DialogResult ShowDialog(Form dialog) {
				// Shown modeless rather than modal, so the call returns at once and the callback
				// can fill the form on the same thread.
				dialog.Show();
				DialogResult button = fill(dialog);
				// OK goes through the form's accept button so the handler wired to it runs; any
				// other result is assigned directly without clicking a button.
				if(button == DialogResult.OK)
					((Button)dialog.AcceptButton).PerformClick();
				else
					dialog.DialogResult = button;
				// Captured before Close so the returned value is the one the button or the test
				// left on the form.
				DialogResult result = dialog.DialogResult;
				dialog.Close();
				return result;
			}
			/// <summary>
			/// Drop-down editing is not supported by this context; both calls do nothing.
			/// </summary>
			public void CloseDropDown() {
			}
			public void DropDownControl(Control control) {
			}
		}

		/// <summary>
		/// Sites the component in the designer container under the given name; it does not add it
		/// to the report, which each test does separately.
		/// </summary>
		static void AddComponent(OpenDesigner designer, IComponent component, string name) {
			designer.Host.Container.Add(component, name);
		}

		[Fact]
		public void CalculatedFieldAndFormattingRuleOpenTheReportExpressionEditorAndKeepTheAcceptedExpression() {
			// The field and the rule are both sited and added to the report, so their editors work
			// over the report's Product list.
			using(var designer = new OpenDesigner()) {
				designer.Report.DataSource = new List<Product>();
				var field = new CalculatedField();
				AddComponent(designer, field, "total");
				designer.Report.CalculatedFields.Add(field);
				var rule = new FormattingRule();
				AddComponent(designer, rule, "expensive");
				designer.Report.FormattingRuleSheet.Add(rule);

				var fieldContext = new PropertyEditorContext(designer, field, "Expression", form => {
					var view = Assert.IsType<DevExpress.XtraReports.Design.Editors.ExpressionEditor.ReportsExpressionEditorView>(form);
					Assert.Equal("Expression Editor", view.Text);
					// Selects the localized Fields category in the documentation pane before the
					// field picker's nodes are read.
					DialogDriver.Find<DevExpress.XtraReports.Design.Editors.ExpressionEditor.ReportsExpressionDocumentationControl>(form).SelectCategory(DevExpress.XtraReports.Localization.ReportStringIdExtensions.GetString(DevExpress.XtraReports.Localization.ReportStringId.UD_ExpressionEditorCategoryFields));
					// The single top-level node that has children is the data source; its children
					// are Product's fields in declaration order.
					TreeNode source = DialogDriver.Find<ExpressionFieldNamePicker>(form).Nodes.Cast<TreeNode>().Single(n => n.Nodes.Count > 0);
					Assert.Equal(new[] { "Name", "Price", "InStock" }, source.Nodes.Cast<TreeNode>().Select(n => n.Text));
					view.Expression = "[Price] * 2";
					return DialogResult.OK;
				});
				Assert.IsType<CalculatedFieldExpressionEditor>(fieldContext.Editor);
				fieldContext.EditAndSet();
				Assert.Equal("[Price] * 2", field.Expression);

				var ruleContext = new PropertyEditorContext(designer, rule, "Condition", form => {
					var view = Assert.IsType<DevExpress.XtraReports.Design.Editors.ExpressionEditor.ReportsExpressionEditorView>(form);
					// The formatting rule gets the same view class as the calculated field, told
					// apart only by its caption.
					Assert.Equal("Condition Editor", view.Text);
					view.Expression = "[Price] > 10";
					return DialogResult.OK;
				});
				Assert.IsType<FormattingRuleExpressionEditor>(ruleContext.Editor);
				ruleContext.EditAndSet();
				Assert.Equal("[Price] > 10", rule.Condition);
			}
		}

		[Fact]
		public void ReportFilterStringEditorBuildsTheFilterOverTheReportFields() {
			using(var designer = new OpenDesigner()) {
				designer.Report.DataSource = new List<Product>();
				// The driver wraps the edit because the callback given to the context is null, so
				// this editor's form must not go through the context's ShowDialog.
				using(new DialogDriver(designer.Host, form => {
					var filterControl = DialogDriver.Find<FilterControl>(form);
					Assert.Equal(new[] { "Name", "Price", "InStock" }, filterControl.FilterColumns.Select(c => c.FieldName));
					// Selecting a column picks the field the next AddCondition uses: ElementAt(1)
					// is Price and ElementAt(0) is Name.
					filterControl.SelectColumn(filterControl.FilterColumns.ElementAt(1));
					Assert.True(filterControl.AddCondition(">", "10"));
					filterControl.SelectColumn(filterControl.FilterColumns.ElementAt(0));
					// The apostrophe checks quoting: O'Neil is written as 'O''Neil' in the
					// resulting criteria string.
					Assert.True(filterControl.AddCondition("<>", "O'Neil"));
					return DialogResult.OK;
				})) {
					var context = new PropertyEditorContext(designer, designer.Report, "FilterString", null);
					Assert.IsType<FilterStringEditor>(context.Editor);
					context.EditAndSet();
				}
				Assert.Equal("[Price] > 10 And [Name] <> 'O''Neil'", designer.Report.FilterString);
			}
		}

		[Fact]
		public void ReportFilterAddsTheParameterCreatedInTheDialogToTheReportAndTheDesignerButNotOnCancel() {
			using(var designer = new OpenDesigner()) {
				designer.Report.DataSource = new List<Product>();
				((XRDesignMdiControllerDesignSettings)designer.Host.GetService(typeof(XRDesignMdiControllerDesignSettings))).UseLegacyFilterEditor = DevExpress.Utils.DefaultBoolean.False;
				// Captured by the callback, so each edit chooses which button ends the filter
				// form: Cancel on the first edit, then OK.
				DialogResult filterButton = DialogResult.OK;
				using(new DialogDriver(designer.Host, form => {
					// Any other form, such as the one opened by New Parameter, is accepted as it
					// is.
					if(!(form is ReportFilterStringEditorForm))
						return DialogResult.OK;
					TextBox filterText = DialogDriver.Find<TextBox>(form);
					filterText.Text = "[Name] = ";
					// Puts the caret at the end so the parameter reference is inserted after
					// "[Name] = ".
					filterText.SelectionStart = filterText.TextLength;
					FindAll<Button>(form).Single(b => b.Text == "New Parameter...").PerformClick();
					return filterButton;
				})) {
					var context = new PropertyEditorContext(designer, designer.Report, "FilterString", null);
					filterButton = DialogResult.Cancel;
					context.EditAndSet();
					// Cancel leaves the filter empty and keeps no parameter from that edit on the
					// report.
					Assert.Equal("", designer.Report.FilterString);
					Assert.Empty(designer.Report.Parameters);
					filterButton = DialogResult.OK;
					context.EditAndSet();
				}
				Parameter parameter = designer.Report.Parameters.Single();
				// The parameter's name is generated, so the expected filter is built from it; a
				// parameter named p1 would give "[Name] = ?p1".
				Assert.Equal("[Name] = ?" + parameter.Name, designer.Report.FilterString);
				Assert.Same(parameter, designer.Host.Container.Components[parameter.Name]);
			}
		}

		[Fact]
		public void DialogRunnerSetsTheReportFilterInAChangeTheDesignerHears() {
			using(var designer = new OpenDesigner()) {
				designer.Report.FilterString = "[Price] > 1";
				var changes = new List<string>();
				((IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService))).ComponentChanged += (s, e) => changes.Add(e.Member?.Name + ":" + e.OldValue + "->" + e.NewValue);
				DialogResult result;
				using(new DialogDriver(designer.Host, form => {
					var filterForm = Assert.IsAssignableFrom<ReportFilterStringEditorForm>(form);
					// With the legacy setting left as it is, the runner still shows the non-legacy
					// form here.
					Assert.IsNotType<FilterStringEditorForm>(form);
					Assert.Equal("[Price] > 1", filterForm.FilterString);
					DialogDriver.Find<FilterControl>(form).FilterString = "[Price] > 5";
					return DialogResult.OK;
				}))
					result = XRDialogRunner.ShowFilterStringEditorDialog(designer.Report);
				Assert.Equal(DialogResult.OK, result);
				Assert.Equal("[Price] > 5", designer.Report.FilterString);
				Assert.Equal(new[] { "FilterString:[Price] > 1->[Price] > 5" }, changes);
			}
		}
		[Fact]
		public void ChartSeriesFilterOffersTheSeriesColumnsWithTheFirstAsDefaultInBothFilterForms() {
			using(var designer = new OpenDesigner()) {
				var chart = new XRChart() { DataSource = new List<Product>() };
				designer.Report.Bands[0].Controls.Add(chart);
				Series series = chart.Series.Add("Series 1", ViewType.Bar);
				var settings = (XRDesignMdiControllerDesignSettings)designer.Host.GetService(typeof(XRDesignMdiControllerDesignSettings));
				var formTypes = new List<Type>();
				using(new DialogDriver(designer.Host, form => {
					// Records the base type of each form shown, in order; the last assertion
					// expects the legacy form first and the non-legacy one second.
					formTypes.Add(form.GetType().BaseType);
					var filterControl = DialogDriver.Find<FilterControl>(form);
					Assert.Equal(new[] { "Name", "Price", "InStock" }, filterControl.FilterColumns.Select(c => c.FieldName));
					// Name, the first column, is the default property, and no default clause is
					// created, so AddCondition adds only the typed condition.
					Assert.Equal("Name", filterControl.Model.DefaultProperty.FieldName);
					Assert.False(filterControl.AllowCreateDefaultClause);
					Assert.True(filterControl.AddCondition("=", "Tea"));
					return DialogResult.OK;
				})) {
					var context = new PropertyEditorContext(designer, series, "FilterString", null);
					Assert.IsType<ChartSeriesFilterStringEditor>(context.Editor);
					context.EditAndSet();
					Assert.Equal("[Name] = 'Tea'", series.FilterString);
					// The second edit uses the non-legacy form and starts from the first result,
					// so its condition is joined to that result with And.
					settings.UseLegacyFilterEditor = DevExpress.Utils.DefaultBoolean.False;
					context.EditAndSet();
				}
				Assert.Equal("[Name] = 'Tea' And [Name] = 'Tea'", series.FilterString);
				Assert.Equal(new[] { typeof(FilterStringEditorForm), typeof(ReportFilterStringEditorForm) }, formTypes);
			}
		}

		[Fact]
		public void CrossTabFilterAddsTheParameterCreatedInTheDialogToTheCrossTab() {
			using(var designer = new OpenDesigner()) {
				var crossTab = new XRCrossTab() { DataSource = new List<Product>() };
				designer.Report.Bands[0].Controls.Add(crossTab);
				// The cross tab is both placed in the band and sited, so the designer can attach
				// the parameter it creates.
				AddComponent(designer, crossTab, "crossTab1");
				((XRDesignMdiControllerDesignSettings)designer.Host.GetService(typeof(XRDesignMdiControllerDesignSettings))).UseLegacyFilterEditor = DevExpress.Utils.DefaultBoolean.False;
				using(new DialogDriver(designer.Host, form => {
					if(!(form is ReportFilterStringEditorForm))
						return DialogResult.OK;
					TextBox filterText = DialogDriver.Find<TextBox>(form);
					filterText.Text = "[Price] > ";
					filterText.SelectionStart = filterText.TextLength;
					Button newParameter = FindAll<Button>(form).Single(b => b.Text == "New Parameter...");
					// The New Parameter button must be visible for a cross-tab filter too.
					Assert.True(newParameter.Visible);
					newParameter.PerformClick();
					return DialogResult.OK;
				})) {
					var context = new PropertyEditorContext(designer, crossTab, "FilterString", null);
					Assert.IsType<CrossTabFilterStringEditor>(context.Editor);
					context.EditAndSet();
				}
				// The new parameter belongs to the cross tab as an XRControlParameter, and the
				// report's own parameter list stays empty.
				XRControlParameter parameter = crossTab.Parameters.Single();
				Assert.Equal("[Price] > ?" + parameter.Name, crossTab.FilterString);
				Assert.Empty(designer.Report.Parameters);
			}
		}

		[Fact]
		public void LookUpFilterOffersOnlyTheParametersBeforeTheEditedOne() {
			using(var designer = new OpenDesigner()) {
				var first = new Parameter() { Name = "first" };
				var edited = new Parameter() { Name = "edited" };
				var last = new Parameter() { Name = "last" };
				designer.Report.Parameters.Add(first);
				designer.Report.Parameters.Add(edited);
				designer.Report.Parameters.Add(last);
				var settings = new DynamicListLookUpSettings() { DataSource = new List<Product>() };
				edited.ValueSourceSettings = settings;
				using(new DialogDriver(designer.Host, form => {
					var filterForm = Assert.IsAssignableFrom<ReportFilterStringEditorForm>(form);
					// Of the three report parameters, only "first", which comes before the edited
					// one, is offered.
					Assert.Equal(new[] { "first" }, filterForm.ParameterSupplier.GetIParameters().Select(p => p.Name));
					// The lookup's own data source supplies the columns: Product's three
					// properties.
					Assert.Equal(3, DialogDriver.Find<FilterControl>(form).FilterColumns.Count());
					DialogDriver.Find<FilterControl>(form).FilterString = "[Price] > ?first";
					return DialogResult.OK;
				})) {
					var context = new PropertyEditorContext(designer, settings, "FilterString", null);
					Assert.IsType<LookUpSettingsFilterStringEditor>(context.Editor);
					context.EditAndSet();
				}
				Assert.Equal("[Price] > ?first", settings.FilterString);
			}
		}

		[Fact]
		public void ConditionEditorFormAcceptsOnlyABooleanCondition() {
			using(var designer = new OpenDesigner()) {
				designer.Report.DataSource = new List<Product>();
				designer.Report.Parameters.Add(new Parameter() { Name = "flag", Type = typeof(bool) });
				var total = new CalculatedField() { Name = "total", Expression = "[Price] * 2" };
				designer.Report.CalculatedFields.Add(total);
				var rule = new FormattingRule() { Condition = "[InStock]" };
				designer.Report.FormattingRuleSheet.Add(rule);
				// The form is shown modeless and Accept is called directly, so no dialog has to be
				// driven.
				using(var form = new FormattingRuleConditionEditorForm(rule, designer.Host)) {
					form.Show();
					Assert.Equal("[InStock]", form.Expression);
					Assert.Contains("Variables", FindAll<ListBox>(form).First().Items.Cast<object>());
					// Accepted conditions: a boolean field, a boolean parameter, a comparison
					// joined with Not, an Iif with boolean branches, a string function returning
					// bool, and a comparison on a calculated field.
					foreach(string condition in new[] { "[InStock]", "?flag", "[Price] > 10 And Not [InStock]", "Iif([Price] > 1, True, [InStock])", "StartsWith([Name], 'T')", "([total] >= 4)" }) {
						form.Expression = condition;
						Assert.True(form.Accept(), condition);
					}
					// Rejected: a number field, a calculated field holding a number, a string
					// literal, an Iif with number branches, and an unclosed parenthesis; each must
					// also set a warning.
					foreach(string condition in new[] { "[Price]", "[total]", "'a = b'", "Iif([InStock], 1, 2)", "[Price] > (1" }) {
						form.Expression = condition;
						Assert.False(form.Accept(), condition);
						Assert.NotEqual(string.Empty, form.Warning);
					}
				}
			}
		}

		[Fact]
		public void DialogRunnerShowsTheFilterOwnedByTheGivenWindowAndKeepsTheFilterOnCancel() {
			using(var designer = new OpenDesigner()) {
				designer.Report.FilterString = "[Price] > 1";
				var owners = new List<Form>();
				DialogResult result;
				// The driver is created before the runner call, so its timer ticks inside the
				// dialog's modal loop.
				using(WhenShown<ReportFilterStringEditorForm>(form => {
					owners.Add(form.Owner);
					DialogDriver.Find<FilterControl>(form).FilterString = "[Price] > 5";
					((Button)form.CancelButton).PerformClick();
				}))
					result = XRDialogRunner.ShowFilterStringEditorDialog(designer.Report, (Form)designer.Tool.DesignForm);
				Assert.Equal(DialogResult.Cancel, result);
				Assert.Equal(new[] { (Form)designer.Tool.DesignForm }, owners);
				Assert.Equal("[Price] > 1", designer.Report.FilterString);
			}
		}

		[Fact]
		public void DialogRunnerFiltersAReportOutsideTheDesignerOverItsOwnData() {
			// The report is not open in any designer, so the filter form reads its columns from
			// the report's own data source.
			var report = new XtraReport() { DataSource = new List<Product>(), FilterString = "[Price] > 1" };
			DialogResult result;
			using(WhenShown<ReportFilterStringEditorForm>(form => {
				var filterControl = DialogDriver.Find<FilterControl>(form);
				Assert.Equal(3, filterControl.FilterColumns.Count());
				// "?missing" names no existing parameter, yet the condition is kept and joined to
				// the old filter with And.
				filterControl.AddCondition("=", "?missing");
				((Button)form.AcceptButton).PerformClick();
			}))
				result = XRDialogRunner.ShowFilterStringEditorDialog(report);
			Assert.Equal(DialogResult.OK, result);
			Assert.Equal("[Price] > 1 And [Name] = ?missing", report.FilterString);
		}

		// Drives a modal dialog of the given type once it shows; a failure cancels the dialog and is
		// thrown again when the driver is disposed.
		sealed class ModalDriver<T> : IDisposable where T : Form {
			/// <summary>
			/// Polls every 50 ms; ticks run on the UI thread, including from within a modal
			/// dialog's message loop.
			/// </summary>
			readonly Timer timer = new Timer { Interval = 50 };
			Exception error;
			public ModalDriver(Action<T> fill) {
				timer.Tick += (s, e) => {
					T form = Application.OpenForms.OfType<T>().FirstOrDefault();
					// Waits until a visible form of type T exists; ticks before that do nothing.
					if(form == null || !form.Visible)
						return;
					// Stopped before filling so the callback runs only once, even if it pumps
					// messages.
					timer.Stop();
					try {
						fill(form);
					} catch(Exception ex) {
						error = ex;
						// Cancelling ends the modal loop so the code under test returns instead of
						// hanging; Dispose then throws the stored exception.
						form.DialogResult = DialogResult.Cancel;
					}
				};
				timer.Start();
			}
			public void Dispose() {
				// If no form of type T ever showed, Dispose only stops polling and throws nothing.
				timer.Dispose();
				if(error != null)
					throw new InvalidOperationException("The dialog was not driven", error);
			}
		}
		static ModalDriver<T> WhenShown<T>(Action<T> fill) where T : Form {
			return new ModalDriver<T>(fill);
		}

		/// <summary>
		/// Depth-first, each parent before its children, in Controls order; the enumeration is
		/// lazy, so First stops at the first match.
		/// </summary>
		static IEnumerable<T> FindAll<T>(Control parent) where T : Control {
			foreach(Control control in parent.Controls) {
				if(control is T found)
					yield return found;
				foreach(T inner in FindAll<T>(control))
					yield return inner;
			}
		}
	}
}
