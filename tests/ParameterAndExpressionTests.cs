/*
 * Drives the parameter editor, the expression editor and several component designers inside a live
 * designer. DialogDriver takes the host's IUIService slot, so each dialog the designer shows
 * reaches a test's fill function. That function acts on the form as a user would and names the
 * button to close it with. Nested dialogs opened from inside a fill pass through the same
 * function. Parameters are sited with ParameterEditorHelper.AddToContainer. Results are read back
 * from the parameter, from the container by site name, from Host.GetDesigner and from
 * IComponentChangeService events.
 */
using System;
using System.ComponentModel.Design;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Editors.ExpressionEditor;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraReports.Expressions.Native;
using DevExpress.XtraReports.Native.ExpressionEditor;
using DevExpress.XtraReports.Parameters;
using DevExpress.DataAccess.UI.ExpressionEditor;
using DevExpress.XtraEditors;
using Xunit;

namespace Tests {
	// The designer's UI service for a test: a dialog shown through it is shown modeless, filled in by
	// the test as a user would, then closed with the button the test names (OK is clicked).
	sealed class DialogDriver : IUIService, IDisposable {
		/// <summary>
		/// The host is used as the service container it also implements.
		/// </summary>
		readonly IServiceContainer container;
		readonly Func<Form, DialogResult> fill;
		public int Shown;
		public DialogDriver(IDesignerHost host, Func<Form, DialogResult> fill) {
			container = (IServiceContainer)host;
			this.fill = fill;
			// The existing UI service is removed first so this instance replaces it, and Dispose
			// takes this one out again.
			container.RemoveService(typeof(IUIService));
			container.AddService(typeof(IUIService), this);
		}
		/// <summary>
		/// Shows the form modeless so the fill function can work with it while it is open, and
		/// counts each call.
		/// </summary>
		public DialogResult ShowDialog(Form form) {
			Shown++;
			form.Show();
			DialogResult button = fill(form);
			// OK is reached by clicking the form's accept button, so the form's own accept
			// handling runs. Any other result is set directly.
			if(button == DialogResult.OK)
				((Button)form.AcceptButton).PerformClick();
			else
				form.DialogResult = button;
			form.Close();
			// A form still visible after Close has refused to close, for example after failed
			// validation, and that case reports None. The form is then cancelled and closed so it
			// does not stay open.
			DialogResult result = form.Visible ? DialogResult.None : form.DialogResult;
			if(form.Visible) {
				form.DialogResult = DialogResult.Cancel;
				form.Close();
			}
			return result;
		}
		public void Dispose() {
			container.RemoveService(typeof(IUIService));
		}
		/// <summary>
		/// Depth-first search that checks each control before its children and returns the first
		/// match in Controls order, or null when there is none.
		/// </summary>
		public static T Find<T>(Control parent) where T : Control {
			foreach(Control control in parent.Controls) {
				if(control is T found)
					return found;
				T inner = Find<T>(control);
				if(inner != null)
					return inner;
			}
			return null;
		}
		public System.Collections.IDictionary Styles { get; } = new System.Collections.Hashtable();
		public bool CanShowComponentEditor(object component) { return false; }
		public IWin32Window GetDialogOwnerWindow() { return null; }
		public void SetUIDirty() { }
		public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
		/// <summary>
		/// The error overloads throw, so any error the designer reports fails the test instead of
		/// being ignored.
		/// </summary>
		public void ShowError(string message) { throw new InvalidOperationException(message); }
		public void ShowError(Exception ex) { throw ex; }
		public void ShowError(Exception ex, string message) { throw new InvalidOperationException(message, ex); }
		public void ShowMessage(string message) { }
		public void ShowMessage(string message, string caption) { }
		/// <summary>
		/// Message boxes with buttons always get OK.
		/// </summary>
		public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return DialogResult.OK; }
		public bool ShowToolWindow(Guid toolWindow) { return false; }
	}

	public class ParameterAndExpressionTests {
		/// <summary>
		/// The editor's view is the content control found inside the form.
		/// </summary>
		static IParameterEditorView View(Form form) {
			return DialogDriver.Find<ParameterEditorContentControl>(form);
		}

		[Fact]
		public void ParameterEditorWritesWhatTheUserSetsAndTheReportKeepsIt() {
			using(var designer = new OpenDesigner())
			using(new DialogDriver(designer.Host, form => {
				IParameterEditorView view = View(form);
				// Each view property set here maps to a parameter property checked below:
				// DefaultValue to Value, ShowInParametersPanel to Visible and AllowNullValue to
				// AllowNull.
				view.Description = "Start date";
				view.Type = typeof(DateTime);
				view.DefaultValue = new DateTime(2024, 5, 1);
				view.ShowInParametersPanel = false;
				view.AllowNullValue = true;
				view.ValueSource = ValueSourceSettingsType.StaticList;
				view.StaticListSettings.FilterString = "[Year] > 2000";
				return DialogResult.OK;
			})) {
				// The parameter starts as int, and the dialog switches it to DateTime.
				var parameter = new Parameter { Name = "startDate", Type = typeof(int) };
				Assert.Equal(DialogResult.OK, new ParameterEditorFormRunner(designer.Host).Run(parameter, true));
				// AddToContainer runs the given action to put the parameter into the report's
				// collection and sites it, so it can be found by name.
				new ParameterEditorHelper(designer.Host).AddToContainer(parameter.AllParameters(), designer.Report, "Parameters", () => designer.Report.Parameters.Add(parameter));

				Parameter saved = designer.Report.Parameters["startDate"];
				Assert.Same(parameter, saved);
				Assert.Equal("Start date", saved.Description);
				Assert.Equal(typeof(DateTime), saved.Type);
				Assert.Equal(new DateTime(2024, 5, 1), saved.Value);
				Assert.False(saved.Visible);
				Assert.True(saved.AllowNull);
				Assert.Equal("[Year] > 2000", Assert.IsType<StaticListLookUpSettings>(saved.ValueSourceSettings).FilterString);
				Assert.Same(saved, designer.Host.Container.Components["startDate"]);
			}
		}
		/// <summary>
		/// The action does the collection change while the helper sites every parameter
		/// AllParameters returns. "Parameters" names the report member being changed.
		/// </summary>
		static Parameter AddParameter(OpenDesigner designer, string name) {
			var parameter = new Parameter { Name = name, Type = typeof(int) };
			new ParameterEditorHelper(designer.Host).AddToContainer(parameter.AllParameters(), designer.Report, "Parameters", () => designer.Report.Parameters.Add(parameter));
			return parameter;
		}

		[Fact]
		public void ParameterEditorTurnsAParameterIntoARangeWithSitedBoundariesAndShowsTheirValuesAgain() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "age");
				using(new DialogDriver(designer.Host, form => {
					IParameterEditorView view = View(form);
					// Choosing a static range shows the range settings control, whose start and
					// end values go to two boundary parameters.
					view.ValueSource = ValueSourceSettingsType.StaticRange;
					Assert.True(DialogDriver.Find<ParameterEditorRangeSettingsControl>(form).Visible);
					view.RangeSettings.StartParameterValue = 18;
					view.RangeSettings.EndParameterValue = 65;
					return DialogResult.OK;
				}))
					Assert.Equal(DialogResult.OK, new ParameterEditorFormRunner(designer.Host).Run(parameter, false));
				var range = Assert.IsType<RangeParametersSettings>(parameter.ValueSourceSettings);
				Assert.Equal(18, range.StartParameter.Value);
				Assert.Equal(65, range.EndParameter.Value);
				// The boundaries are sited under the parameter's name with _Start and _End
				// appended.
				Assert.Same(range.StartParameter, designer.Host.Container.Components["age_Start"]);
				Assert.Same(range.EndParameter, designer.Host.Container.Components["age_End"]);

				object shownStart = null;
				using(new DialogDriver(designer.Host, form => {
					// Reopening the editor shows the stored start value, and switching to custom
					// values then drops the range.
					shownStart = View(form).RangeSettings.StartParameterValue;
					View(form).ValueSource = ValueSourceSettingsType.CustomValues;
					return DialogResult.OK;
				}))
					new ParameterEditorFormRunner(designer.Host).Run(parameter, false);
				Assert.Equal(18, shownStart);
				// Dropping the range clears the settings and unsites both boundaries.
				Assert.Null(parameter.ValueSourceSettings);
				Assert.Null(designer.Host.Container.Components["age_Start"]);
				Assert.Null(range.StartParameter.Site);
			}
		}

		[Fact]
		public void ParameterEditorCancelLeavesTheParameterAsItWas() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "count");
				using(new DialogDriver(designer.Host, form => {
					View(form).Description = "changed";
					View(form).ValueSource = ValueSourceSettingsType.StaticRange;
					// Changes made in the dialog are discarded when it closes with Cancel.
					return DialogResult.Cancel;
				}))
					Assert.Equal(DialogResult.Cancel, new ParameterEditorFormRunner(designer.Host).Run(parameter, false));
				Assert.Null(parameter.Description);
				Assert.Null(parameter.ValueSourceSettings);
				// Only the parameter itself is in the container, so the cancelled range sited no
				// boundary parameters.
				Assert.Equal(1, designer.Host.Container.Components.OfType<Parameter>().Count());
			}
		}

		[Fact]
		public void ParameterEditorHelperRemovesParametersInOneChangeOfTheOwner() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "p1");
				var changes = new System.Collections.Generic.List<string>();
				var changeService = (IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService));
				// Records each change notification as site name, a dot and member name.
				changeService.ComponentChanged += (s, e) => changes.Add(((IComponent)e.Component).Site.Name + "." + e.Member?.Name);
				int transactions = 0;
				// Counts only closings of the outermost transaction.
				designer.Host.TransactionClosed += (s, e) => transactions += e.LastTransaction ? 1 : 0;
				// Removal yields one change, on the report's Parameters member, inside one outer
				// transaction.
				new ParameterEditorHelper(designer.Host).RemoveFromContainer(parameter.AllParameters(), designer.Report, "Parameters", () => designer.Report.Parameters.Remove(parameter));
				Assert.Empty(designer.Report.Parameters);
				Assert.Null(parameter.Site);
				Assert.Equal(new[] { "report.Parameters" }, changes);
				Assert.Equal(1, transactions);
			}
		}

		[Fact]
		public void ParameterDesignerSitesAndDestroysRangeBoundariesReportsTheirValueChangesAndEditsTheValueExpression() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "period");
				Assert.IsType<ParameterDesigner>(designer.Host.GetDesigner(parameter));
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(parameter);

				// Setting ValueExpression through its descriptor writes the binding for the Value
				// property.
				properties["ValueExpression"].SetValue(parameter, "Today()");
				Assert.Equal("Today()", parameter.ExpressionBindings["Value"].Expression);

				var range = RangeParametersSettings.Create(parameter);
				// Setting range settings through the descriptor lets the parameter's designer site
				// the boundaries and list them, start first, as associated components.
				properties["ValueSourceSettings"].SetValue(parameter, range);
				Assert.Same(range.StartParameter, designer.Host.Container.Components["period_Start"]);
				Assert.IsType<RangeBoundaryParameterDesigner>(designer.Host.GetDesigner(range.EndParameter));
				Assert.Equal(new object[] { range.StartParameter, range.EndParameter }, ((ComponentDesigner)designer.Host.GetDesigner(parameter)).AssociatedComponents.Cast<object>());

				var changed = new System.Collections.Generic.List<string>();
				var changeService = (IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService));
				changeService.ComponentChanged += (s, e) => changed.Add(((IComponent)e.Component).Site.Name + "." + e.Member?.Name);
				// Changing the parameter's Value raises change notifications for both boundary
				// parameters.
				properties["Value"].SetValue(parameter, 5);
				Assert.Contains("period_Start.Value", changed);
				Assert.Contains("period_End.Value", changed);

				// Clearing the settings unsites both boundaries.
				properties["ValueSourceSettings"].SetValue(parameter, null);
				Assert.Null(range.StartParameter.Site);
				Assert.Null(range.EndParameter.Site);
			}
		}

		[Fact]
		public void ValueExpressionIsRefusedForRangeAndMultiValueParameters() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "p1");
				PropertyDescriptor valueExpression = TypeDescriptor.GetProperties(parameter)["ValueExpression"];
				// The converter is called with a context holding the host, the descriptor and the
				// parameter.
				var context = new TypeDescriptorContext(designer.Host, valueExpression, parameter);
				// For a plain parameter the text comes back unchanged.
				Assert.Equal("1", valueExpression.Converter.ConvertFrom(context, null, "1"));
				parameter.MultiValue = true;
				// A multi-value parameter refuses a value expression.
				Assert.Throws<NotSupportedException>(() => valueExpression.Converter.ConvertFrom(context, null, "1"));
				parameter.MultiValue = false;
				parameter.ValueSourceSettings = RangeParametersSettings.Create(parameter);
				// A range parameter is refused as well, both by the adapter and by the converter.
				Assert.False(ReportExpressionEditorParameterAdapter.IsAllowed(parameter));
				Assert.Throws<NotSupportedException>(() => valueExpression.Converter.ConvertFrom(context, null, "1"));
			}
		}
		[Fact]
		public void ExpressionButtonOfTheParameterEditorWritesTheValueExpression() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "from");
				using(new DialogDriver(designer.Host, form => {
					// This branch handles the nested expression editor opened by the button below.
					// The editor starts empty and is confirmed with the new expression.
					if(form is ExpressionEditorView expressionView) {
						Assert.Equal("", expressionView.Expression);
						expressionView.Expression = "AddDays(Today(), -7)";
						return DialogResult.OK;
					}
					View(form).Type = typeof(DateTime);
					var expressionEdit = (ButtonEdit)form.Controls.Find("defaultValueExpressionEditor", true).Single();
					// The button opens the expression editor through the same driver while this
					// fill is still running, and the accepted text shows up in the view.
					expressionEdit.PerformClick(expressionEdit.Properties.Buttons[0]);
					Assert.Equal("AddDays(Today(), -7)", View(form).DefaultValueExpression);
					return DialogResult.OK;
				}))
					new ParameterEditorFormRunner(designer.Host).Run(parameter, false);
				// After OK the expression lands in the parameter's Value binding.
				Assert.Equal("AddDays(Today(), -7)", parameter.ExpressionBindings["Value"].Expression);
			}
		}

		[Fact]
		public void ReportExpressionEditorListsTheReportParametersReturnsTheAcceptedExpressionAndKeepsTheOldOneOnAnInvalidOne() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "p1");
				string typed = null;
				using(var driver = new DialogDriver(designer.Host, form => {
					var view = Assert.IsType<ReportsExpressionEditorView>(form);
					var documentation = DialogDriver.Find<ReportsExpressionDocumentationControl>(form);
					// The fields category is picked by its localized name, so the test does not
					// depend on the UI language.
					string fields = DevExpress.XtraReports.Localization.ReportStringIdExtensions.GetString(DevExpress.XtraReports.Localization.ReportStringId.UD_ExpressionEditorCategoryFields);
					documentation.SelectCategory(fields);
					TreeNode parametersNode = DialogDriver.Find<ExpressionFieldNamePicker>(form).Nodes.Cast<TreeNode>().Single(n => n.Text == "Parameters");
					// The Parameters node lists p1, the only report parameter.
					Assert.Equal(new[] { "p1" }, parametersNode.Nodes.Cast<TreeNode>().Select(n => n.Text));
					view.Expression = typed;
					return DialogResult.OK;
				})) {
					// The runner starts from "1" and returns whatever the fill types if it is
					// accepted.
					Func<string> run = () => ReportExpressionEditorRunner.Run(new ReportParameterExpressionEditorDescriptor(parameter), designer.Host, "1", ExpressionEditorSettings.CreateForParameterExpression(typeof(int)));
					typed = "Iif([p1] > 0, 1, 2)";
					Assert.Equal("Iif([p1] > 0, 1, 2)", run());
					// The missing closing bracket makes the text invalid, so the run returns the
					// starting "1".
					typed = "[p1 + 1";
					Assert.Equal("1", run());
					Assert.Equal(2, driver.Shown);
				}
			}
		}
		/// <summary>
		/// The attribute gives this component the ComponentReportDesigner when it is added to the
		/// container.
		/// </summary>
		[Designer(typeof(ComponentReportDesigner))]
		sealed class HiddenComponent : Component {
			public string Caption { get; set; }
			public event EventHandler CaptionChanged;
		}

		[Fact]
		public void HiddenComponentDesignerHidesPropertiesAndEventsAndLetsListenersAdjust() {
			using(var designer = new OpenDesigner()) {
				var component = new HiddenComponent();
				System.Collections.IDictionary seen = null;
				Action<IComponent, System.Collections.IDictionary> listener = (c, properties) => {
					if(c == component)
						seen = properties;
				};
				// FilterComponentProperties is static, so the listener is removed in finally to
				// keep it from reaching other tests.
				XRComponentDesignerBase.FilterComponentProperties += listener;
				try {
					designer.Host.Container.Add(component, "hidden");
					Assert.IsType<ComponentReportDesigner>(designer.Host.GetDesigner(component));
					PropertyDescriptor caption = TypeDescriptor.GetProperties(component)["Caption"];
					// The designer keeps Caption but hides it from the property browser and
					// removes the event. The listener still saw Caption in the dictionary it
					// received.
					Assert.False(caption.IsBrowsable);
					Assert.Empty(TypeDescriptor.GetEvents(component));
					Assert.NotNull(seen);
					Assert.Contains("Caption", seen.Keys.Cast<string>());
				} finally {
					XRComponentDesignerBase.FilterComponentProperties -= listener;
				}
			}
		}
		[Fact]
		public void SubreportDesignerKeepsItsSourceReportWithItAndRemovesItWithTheSubreport() {
			using(var designer = new OpenDesigner()) {
				var source = new DevExpress.XtraReports.UI.XtraReport();
				var subreport = new DevExpress.XtraReports.UI.XRSubreport { ReportSource = source };
				designer.Host.Container.Add(source, "sourceReport");
				designer.Host.Container.Add(subreport, "subreport1");
				// The subreport's designer lists the source report as its associated component.
				var subreportDesigner = Assert.IsType<SubreportDesignerBase>(designer.Host.GetDesigner(subreport));
				Assert.Equal(new object[] { source }, subreportDesigner.AssociatedComponents.Cast<object>());
				// Destroying the subreport destroys the source report with it.
				designer.Host.DestroyComponent(subreport);
				Assert.Null(source.Site);
				Assert.Null(designer.Host.Container.Components["sourceReport"]);
			}
		}
		[Fact]
		public void PdfContentDesignerKeepsSourceAndUrlExclusiveMakesUrlsRelativeAndSizesOnlyVertically() {
			using(var designer = new OpenDesigner()) {
				string baseDirectory = System.IO.Path.GetTempPath();
				// The resolver's base directory is what a URL is made relative to.
				designer.Host.AddService(typeof(DevExpress.Utils.UrlResolver), new DevExpress.Utils.UrlResolver(baseDirectory));
				var pdf = new DevExpress.XtraReports.UI.XRPdfContent();
				designer.Host.Container.Add(pdf, "pdf1");
				var pdfDesigner = Assert.IsType<XRPdfContentDesigner>(designer.Host.GetDesigner(pdf));
				// The designer allows moving and resizing at the top and bottom edges only.
				Assert.Equal(SelectionRules.Moveable | SelectionRules.TopSizeable | SelectionRules.BottomSizeable, pdfDesigner.SelectionRules);

				var changed = new System.Collections.Generic.List<string>();
				var changeService = (IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService));
				changeService.ComponentChanged += (s, e) => changed.Add(e.Member?.Name);
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(pdf);
				// Source and SourceUrl exclude each other. Setting the URL after the content
				// clears Source with a change notification, and setting Source again empties
				// SourceUrl.
				properties["Source"].SetValue(pdf, new byte[] { 1, 2, 3 });
				var urlList = pdfDesigner.ActionLists.OfType<XRPdfContentUrlDesignerActionList>().Single();
				// The absolute path under the base directory is stored as the relative "doc.pdf".
				urlList.SourceUrl = System.IO.Path.Combine(baseDirectory, "doc.pdf");
				Assert.Equal("doc.pdf", pdf.SourceUrl);
				Assert.Null(pdf.Source);
				Assert.Contains("Source", changed);

				properties["Source"].SetValue(pdf, new byte[] { 4 });
				Assert.Equal(string.Empty, pdf.SourceUrl);
				Assert.Contains("SourceUrl", changed);
			}
		}
		[Fact]
		public void PictureBoxDesignerReportsSizeWithSizingMakesUrlsRelativeAndOnlyMovesAutoSizedPictures() {
			using(var designer = new OpenDesigner()) {
				string baseDirectory = System.IO.Path.GetTempPath();
				designer.Host.AddService(typeof(DevExpress.Utils.UrlResolver), new DevExpress.Utils.UrlResolver(baseDirectory));
				// The image is 40 by 30 pixels.
				var picture = new DevExpress.XtraReports.UI.XRPictureBox { ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource(new System.Drawing.Bitmap(40, 30)) };
				designer.Host.Container.Add(picture, "picture1");
				var pictureDesigner = Assert.IsType<XRPictureBoxDesigner>(designer.Host.GetDesigner(picture));
				Assert.Equal(4, pictureDesigner.ActionLists.Count);

				var changed = new System.Collections.Generic.List<string>();
				var changeService = (IComponentChangeService)designer.Host.GetService(typeof(IComponentChangeService));
				changeService.ComponentChanged += (s, e) => changed.Add(e.Member?.Name);
				// AutoSize resizes the picture to the image's 40 by 30 and raises a change on
				// SizeF. Afterwards the designer allows only moving.
				pictureDesigner.ActionLists.OfType<XRPictureBoxSizingAlignmentDesignerActionList>().Single().Sizing = DevExpress.XtraPrinting.ImageSizeMode.AutoSize;
				Assert.Contains("SizeF", changed);
				Assert.Equal(new System.Drawing.SizeF(40, 30), picture.SizeF);
				Assert.Equal(SelectionRules.Moveable, pictureDesigner.SelectionRules);

				// The path under the base directory is stored relative, as "logo.png".
				TypeDescriptor.GetProperties(picture)["ImageUrl"].SetValue(picture, System.IO.Path.Combine(baseDirectory, "logo.png"));
				Assert.Equal("logo.png", picture.ImageUrl);
			}
		}
		[Fact]
		public void ParameterEditorPicksAStaticListFromItsDropDownRefusesAValueThatDoesNotConvertAndEditsTheListFilterInTheFilterEditor() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "size");
				using(new DialogDriver(designer.Host, form => {
					// This branch answers the filter editor opened by the filter button below.
					if(form is DevExpress.XtraReports.Design.FilterString.ReportFilterStringEditorForm filterForm) {
						DialogDriver.Find<TextBox>(filterForm).Text = "[Size] > 1";
						return DialogResult.OK;
					}
					var valueSource = (ComboBoxEdit)form.Controls.Find("cbeValueSource", true).Single();
					// The button opens the value source drop-down, and reflection reads its list
					// box from ButtonEdit's private dropDown field.
					DialogDriver.Find<Button>(valueSource).PerformClick();
					var list = (ListBox)((ToolStripControlHost)((ToolStripDropDown)typeof(ButtonEdit).GetField("dropDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(valueSource)).Items[0]).Control;
					list.SelectedIndex = list.Items.IndexOf("Static List");
					// OnClick is sent to the list after choosing the entry, which applies it as
					// the value source.
					DesignerInput.Send(list, "OnClick", EventArgs.Empty);
					Assert.Equal(ValueSourceSettingsType.StaticList, View(form).ValueSource);
					var grid = DialogDriver.Find<DataGridView>(form.Controls.Find("staticLookUpValuesControl", true).Single());
					grid.Rows.Add("1", "Small");
					// "abc" cannot be converted to the parameter's int type.
					grid.Rows.Add("abc", "Huge");
					bool refused = false;
					DesignerInput.AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => {
						refused = true;
						f.Close();
					});
					((Button)form.AcceptButton).PerformClick();
					Assert.True(refused);
					Assert.True(form.Visible);
					// With the row fixed, the filter button opens the filter editor, whose text
					// becomes the list's filter string.
					grid.Rows[1].Cells[0].Value = "5";
					var filterEdit = (ButtonEdit)form.Controls.Find("beFilterString", true).Single();
					filterEdit.PerformClick(filterEdit.Properties.Buttons[0]);
					Assert.Equal("[Size] > 1", View(form).StaticListSettings.FilterString);
					return DialogResult.OK;
				}))
					new ParameterEditorFormRunner(designer.Host).Run(parameter, false);
				var saved = Assert.IsType<StaticListLookUpSettings>(parameter.ValueSourceSettings);
				// The lookup values are stored converted to int.
				Assert.Equal(new object[] { 1, 5 }, saved.LookUpValues.Select(x => x.Value));
				Assert.Equal(new[] { "Small", "Huge" }, saved.LookUpValues.Select(x => x.Description));
				Assert.Equal("[Size] > 1", saved.FilterString);
			}
		}
		[Fact]
		public void DesignerHostHelperLocksSelectionEventsValidatesScriptsAndAllowsClearingARootReport() {
			using(var designer = new OpenDesigner()) {
				var container = (IServiceContainer)designer.Host;
				// Wraps the host's selection service and puts the wrapper in its place, so the
				// lock calls below act on the service under test.
				var selectionService = new DevExpress.XtraReports.UserDesigner.Native.XRSelectionService((ISelectionService)container.GetService(typeof(ISelectionService)));
				container.RemoveService(typeof(ISelectionService));
				container.AddService(typeof(ISelectionService), selectionService);
				int changes = 0;
				selectionService.SelectionChanged += (s, e) => changes++;

				// While locked, a selection change raises no SelectionChanged, and after unlocking
				// the next one raises exactly one.
				DesignerHostHelper.LockComponentChanged(designer.Host);
				selectionService.SetSelectedComponents(new object[] { designer.Label });
				Assert.Equal(0, changes);
				DesignerHostHelper.UnlockComponentChanged(designer.Host);
				selectionService.SetSelectedComponents(new object[] { designer.Report });
				Assert.Equal(1, changes);

				Assert.True(DesignerHostHelper.CanClearComponents(designer.Host));
				// ValidateReportScripts returns no errors for valid script source and some for the
				// missing operand in the second.
				designer.Report.ScriptsSource = "class Script { int Twice(int x) { return 2 * x; } }";
				Assert.Empty(DesignerHostHelper.ValidateReportScripts(designer.Host));
				designer.Report.ScriptsSource = "class Script { int Twice(int x) { return 2 * ; } }";
				Assert.NotEmpty(DesignerHostHelper.ValidateReportScripts(designer.Host));
			}
		}
		/// <summary>
		/// A minimal data container whose effective data source and member are its own, with
		/// display names turned on.
		/// </summary>
		sealed class BoundComponent : Component, DevExpress.Data.IDataContainerBase2, DevExpress.XtraReports.Native.IDisplayNamePropertyContainer {
			public object DataSource { get; set; }
			public string DataMember { get; set; }
			public object GetEffectiveDataSource() { return DataSource; }
			public string GetEffectiveDataMember() { return DataMember; }
			public bool UseDisplayNames { get { return true; } }
		}

		[Fact]
		public void ExpressionDescriptorIsMadeOnlyForABoundComponentOfAReport() {
			using(var designer = new OpenDesigner()) {
				AddParameter(designer, "p1");
				// For the designer's label SafeCreate returns null.
				Assert.Null(DelegateExpressionEditorDescriptorHelper.SafeCreate(designer.Label, designer.Host));
				var component = new BoundComponent { DataSource = new[] { 1, 2 }, DataMember = "" };
				DelegateExpressionEditorDescriptor descriptor = DelegateExpressionEditorDescriptorHelper.SafeCreate(component, designer.Host);
				Assert.Same(component, descriptor.Component);
				Assert.Same(component.DataSource, descriptor.DataSource);
				// Report parameters are offered as columns prefixed with "?".
				Assert.Equal(new[] { "?p1" }, descriptor.GetColumns());
			}
		}
		[Fact]
		public void LabelDesignersMakeNewLabelsMultilineWithTextPaddingsAndShowSummariesTheExpressionWay() {
			using(var designer = new OpenDesigner()) {
				var label = new DevExpress.XtraReports.UI.XRLabel();
				var comb = new DevExpress.XtraReports.UI.XRCharacterComb();
				designer.Host.Container.Add(label, "label2");
				designer.Host.Container.Add(comb, "comb1");
				var labelDesigner = Assert.IsType<XRLabelDesigner>(designer.Host.GetDesigner(label));
				Assert.IsType<XRCharacterCombDesigner>(designer.Host.GetDesigner(comb));
				// Initializing a new label turns on Multiline and sets the text paddings.
				labelDesigner.InitializeNewComponent(null);
				Assert.True(label.Multiline);
				Assert.Equal(DevExpress.XtraReports.Native.DefaultPaddings.Text, label.Padding);

				label.Summary.Running = DevExpress.XtraReports.UI.SummaryRunning.Group;
				label.Summary.FormatString = "{0:c}";
				PropertyDescriptor summary = TypeDescriptor.GetProperties(label)["Summary"];
				var context = new TypeDescriptorContext(designer.Host, summary, label);
				// The summary converter shows the running mode and format string joined by a
				// comma, and it hides the Func property.
				Assert.Equal("Group, {0:c}", summary.Converter.ConvertToString(context, label.Summary));
				Assert.Null(summary.Converter.GetProperties(context, label.Summary)["Func"]);
			}
		}
		[Fact]
		public void StyleDesignerShowsUnsetAppearanceAsNotSetAndResetsWhatIsClearedInTheGrid() {
			using(var designer = new OpenDesigner()) {
				var style = new DevExpress.XtraReports.UI.XRControlStyle();
				designer.Host.Container.Add(style, "style1");
				Assert.IsType<XRControlStyleDesigner>(designer.Host.GetDesigner(style));
				PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(style);

				PropertyDescriptor foreColor = properties["ForeColor"];
				// An unset colour reads as Color.Empty and displays as an empty string.
				Assert.Equal(System.Drawing.Color.Empty, foreColor.GetValue(style));
				Assert.Equal("", foreColor.Converter.ConvertToString(new TypeDescriptorContext(designer.Host, foreColor, style), foreColor.GetValue(style)));
				foreColor.SetValue(style, System.Drawing.Color.Red);
				Assert.True(style.IsSetForeColor);
				Assert.Equal(System.Drawing.Color.Red, style.ForeColor);
				// Setting Empty, -1, null or PaddingInfo.Undefined clears the matching IsSet flag
				// instead of storing the value.
				foreColor.SetValue(style, System.Drawing.Color.Empty);
				Assert.False(style.IsSetForeColor);

				properties["BorderWidth"].SetValue(style, 2f);
				Assert.Equal(2f, style.BorderWidth);
				properties["BorderWidth"].SetValue(style, -1f);
				Assert.False(style.IsSetBorderWidth);

				properties["Borders"].SetValue(style, DevExpress.XtraPrinting.BorderSide.Left);
				Assert.Equal(DevExpress.XtraPrinting.BorderSide.Left, style.Borders);
				properties["Borders"].SetValue(style, null);
				Assert.False(style.IsSetBorders);

				Assert.Equal(DevExpress.XtraPrinting.PaddingInfo.Undefined, properties["Padding"].GetValue(style));
				properties["Padding"].SetValue(style, new DevExpress.XtraPrinting.PaddingInfo(1, 2, 3, 4, 0));
				Assert.Equal(new DevExpress.XtraPrinting.PaddingInfo(1, 2, 3, 4), style.Padding);
				properties["Padding"].SetValue(style, DevExpress.XtraPrinting.PaddingInfo.Undefined);
				Assert.False(style.IsSetPadding);
			}
		}
		[Fact]
		public void ParameterEditorRejectsANameTheValidatorRefusesAndRenamesTheSitedParameterToAnAcceptedOne() {
			using(var designer = new OpenDesigner()) {
				Parameter parameter = AddParameter(designer, "first");
				var runner = new ParameterEditorFormRunner(designer.Host);
				// The validator throws for "taken", and the editor shows the message as the name
				// field's error and marks the content invalid.
				runner.ValidateName += name => {
					if(name == "taken")
						throw new ArgumentException("The name is in use.");
				};
				using(new DialogDriver(designer.Host, form => {
					var nameEdit = (TextEdit)form.Controls.Find("teName", true).Single();
					View(form).Name = "taken";
					form.ValidateChildren();
					Assert.Equal("The name is in use.", nameEdit.ErrorText);
					Assert.False(DialogDriver.Find<ParameterEditorContentControl>(form).IsValid);
					// An accepted name clears the error text.
					View(form).Name = "second";
					form.ValidateChildren();
					Assert.Equal("", nameEdit.ErrorText);
					return DialogResult.OK;
				}))
					Assert.Equal(DialogResult.OK, runner.Run(parameter, false));
				// After OK the sited parameter is renamed and found in the container under the new
				// name.
				Assert.Equal("second", parameter.Name);
				Assert.Same(parameter, designer.Host.Container.Components["second"]);
			}
		}
		[Fact]
		public void MessageBoxWithLinkPlacesTheLinkBetweenTheMessageAndTheButtons() {
			using(var form = new DevExpress.XtraReports.Design.Editors.XtraMessageBoxWithLinkForm { LinkLabelText = "Learn more", LinkLabelUrl = "https://example.invalid/help" }) {
				// The dialog is prepared with OK and Cancel buttons before it is shown.
				form.PrepareDialog(new XtraMessageBoxArgs(null, null, "Something to read", "Caption", DevExpress.XtraEditors.Internal.XtraMessageHelper.MessageBoxButtonsToDialogResults(MessageBoxButtons.OKCancel), null, 0, DevExpress.Utils.DefaultBoolean.Default, MessageBeepSound.Default));
				form.Show();
				LinkLabelControl link = DialogDriver.Find<LinkLabelControl>(form);
				Label message = form.Controls.OfType<Label>().First(l => !(l is LinkLabel));
				Button[] buttons = form.Controls.OfType<Button>().ToArray();
				Assert.Equal("Learn more", link.Text);
				// The link lies below the message and the buttons below the link, and the client
				// area is wide enough for the link.
				Assert.True(link.Top > message.Top);
				Assert.All(buttons, b => Assert.True(b.Top > link.Top));
				Assert.True(form.ClientSize.Width >= link.Right);
				Assert.Equal(new[] { DialogResult.OK, DialogResult.Cancel }, buttons.Select(b => b.DialogResult).ToArray());
				form.Close();
			}
		}
	}
}
