/*
 * Exercises the report designer's wizards end to end. Most tests open a designer, set up an answer
 * that drives the next wizard window page by page through its named controls, and then run a
 * designer command or build a model directly. They then check the report's labels, its data source
 * and the host container. OrdersService and DecliningService are plugged in as the host's wizard
 * customization service: the first hands back a fixed BindingSource and records each model it
 * customizes, and the second declines to create a data source. Each answer is set up before the
 * call that opens its window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Wizards.Native;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class WizardRunnerTests {
		/// <summary>
		/// Its two properties, Id and Name, are the columns the wizard offers, in that order, when
		/// a BindingSource is typed to this class.
		/// </summary>
		public class Order {
			public int Id { get; set; }
			public string Name { get; set; }
		}
		/// <summary>
		/// Empty subclass used to show that the runner builds a model of a derived type and passes
		/// that instance to the customization hook.
		/// </summary>
		public class DerivedModel : XtraReportModel {
		}
		/// <summary>
		/// Its TryCreateDataSource succeeds every time by returning the same Orders binding source.
		/// TryCreateReport returns false, so the wizard's own builder still lays out the report.
		/// </summary>
		class OrdersService : IWizardCustomizationService {
			public readonly BindingSource Orders = new BindingSource() { DataSource = typeof(Order) };
			/// <summary>
			/// Holds each model given to CustomizeReportWizard, so a test can check that the hook
			/// ran once and got the model the runner returned.
			/// </summary>
			public readonly List<object> Customized = new List<object>();
			public void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool) {
				Customized.Add(tool.Model);
			}
			public void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
				dataSource = Orders;
				dataMember = null;
				return true;
			}
			public bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember) {
				return false;
			}
		}
		/// <summary>
		/// Ticks each named field by its index in the columns list. A name that is not in the list
		/// gives an IndexOf of -1, which SetItemChecked rejects by throwing.
		/// </summary>
		static void Check(Form form, params string[] fields) {
			CheckedListBox columns = Find<CheckedListBox>(form, "columns");
			foreach(string field in fields)
				columns.SetItemChecked(columns.Items.IndexOf(field), true);
		}
		/// <summary>
		/// Flattens every label's text in AllControls order, so one array covers the title, the
		/// captions and the bound [Field] expressions.
		/// </summary>
		static string[] Texts(XtraReport report) {
			return report.AllControls<XRLabel>().Select(label => label.Text).ToArray();
		}
		[Fact]
		public void NewReportWizardBuildsTheReportOnTheDataSourceItsPagesDescribe() {
			using(OpenDesigner designer = new OpenDesigner()) {
				OrdersService service = new OrdersService();
				// With the service registered, the wizard takes its data source from
				// TryCreateDataSource, which is why the report ends up on service.Orders.
				designer.Host.AddService(typeof(IWizardCustomizationService), service);
				string[] fields = null;
				AnswerDialog(f => f is WizardView, form => {
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Standard;
					Click(form, "buttonNext");
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Object;
					Click(form, "buttonNext");
					Find<TextBox>(form, "dataSourceName").Text = "orders";
					Click(form, "buttonNext");
					// The offered columns are read before any are ticked, so the assertion sees
					// exactly what the page listed.
					fields = Find<CheckedListBox>(form, "columns").Items.Cast<string>().ToArray();
					Check(form, "Id", "Name");
					Find<TextBox>(form, "reportTitle").Text = "Orders";
					Click(form, "buttonFinish");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.Equal(new[] { "Id", "Name" }, fields);
				// Expected order: the title label, the two column captions, then the two bracketed
				// bound expressions.
				Assert.Equal(new[] { "Orders", "Id", "Name", "[Id]", "[Name]" }, Texts(designer.Report));
				Assert.Same(service.Orders, designer.Report.DataSource);
				// The name typed on the data source page becomes the component's name in the host
				// container.
				Assert.Same(service.Orders, designer.Host.Container.Components["orders"]);
				// The report's original label has lost its site, which shows the wizard replaced
				// the existing layout.
				Assert.Null(designer.Label.Site);
			}
		}
		[Fact]
		public void ReportWizardOnAReportWithDataLaysOutItsFieldsWithoutTheDataSourcePages() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource() { DataSource = typeof(Order) }) {
				// The source is sited in the container and bound to the report first, so the
				// wizard starts from a report that already has data.
				designer.Host.Container.Add(orders, "orders");
				designer.Report.DataSource = orders;
				bool dataSourcePage = true;
				AnswerDialog(f => f is WizardView, form => {
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Vertical;
					Click(form, "buttonNext");
					// Checked right after the first page: with data already present, no
					// dataSourceTypes list appears.
					dataSourcePage = form.Controls.Find("dataSourceTypes", true).Any();
					Check(form, "Name");
					Click(form, "buttonNext");
				});
				Invoke(designer, VerbCommands.ReportWizard);
				Assert.False(dataSourcePage);
				// Only Name was ticked, so Id gets neither a caption nor an expression.
				Assert.Equal(new[] { "Name", "[Name]" }, Texts(designer.Report));
				Assert.Same(orders, designer.Report.DataSource);
			}
		}
		[Fact]
		public void CancellingTheReportWizardLeavesTheReportAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Cancelling on the second page must leave the existing 'Hello' label in place and
				// sited in the host container.
				AnswerDialog(f => f is WizardView, form => {
					Click(form, "buttonNext");
					Click(form, "buttonCancel");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.Same(designer.Host.Container, designer.Label.Site.Container);
				Assert.Equal(new[] { "Hello" }, Texts(designer.Report));
			}
		}
		[Fact]
		public void ReportWizardWindowIsTheReportsOwnAndItsHookReachesADerivedModel() {
			using(OpenDesigner designer = new OpenDesigner()) {
				OrdersService service = new OrdersService();
				designer.Host.AddService(typeof(IWizardCustomizationService), service);
				string title = null;
				string kind = null;
				AnswerDialog(f => f is WizardView, form => {
					title = form.Text;
					kind = form.GetType().Name;
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Empty;
					Click(form, "buttonNext");
				});
				// Runs the full wizard for the derived model type. The answer picks Empty and
				// presses Next, and the returned model must be the same instance the service
				// recorded.
				DerivedModel model = new XtraReportModelUIFull<DerivedModel>(designer.Host, null, designer.Report).BuildReportModel();
				Assert.Equal("Report Wizard", title);
				Assert.Equal("ReportWizardView", kind);
				// Assert.Single also proves the customization hook ran exactly once.
				Assert.Same(model, Assert.Single(service.Customized));
				Assert.Equal(ReportType.Empty, model.ReportType);
				// Even an Empty report gets page defaults: portrait orientation and a left margin
				// of 1.
				Assert.True(model.Portrait);
				Assert.Equal(1f, model.Margins.Left);
			}
		}
		[Fact]
		public void DataSourceWizardAddsTheDataSourceItBuildsToTheReportsComponents() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// The count is taken before the wizard runs, so the check below demands exactly
				// one new component.
				int components = designer.Host.Container.Components.Count;
				// The data source wizard is matched by its window title rather than by its type.
				AnswerDialog(f => f.Text == "Data Source Wizard", form => {
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Sql;
					Click(form, "buttonNext");
					// Choosing SQL and pressing Finish without filling in any further page is
					// enough for an SqlDataSource to be added.
					Click(form, "buttonFinish");
				});
				Invoke(designer, ReportCommands.AddNewDataSource);
				Assert.Equal(components + 1, designer.Host.Container.Components.Count);
				Assert.Single(designer.Host.Container.Components.OfType<SqlDataSource>());
			}
		}
		[Fact]
		public void WithoutACustomizationServiceAddingADataSourceToASparklineGivesItOneOfTheChosenKind() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSparkline sparkline = new XRSparkline();
				designer.Label.Parent.Controls.Add(sparkline);
				// The sparkline has to be in the band's controls, sited in the container and then
				// selected before the sparkline command runs on it.
				designer.Host.Container.Add(sparkline);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { sparkline }, SelectionTypes.Replace);
				AnswerDialog(f => f.Text == "Data Source Wizard", form => {
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Json;
					Click(form, "buttonNext");
					Click(form, "buttonFinish");
				});
				Invoke(designer, SparklineCommands.AddDataSource);
				// With no customization service registered, the sparkline gets a new source of the
				// chosen JSON kind, sited in the host container.
				JsonDataSource dataSource = Assert.IsType<JsonDataSource>(sparkline.DataSource);
				Assert.Same(designer.Host.Container, dataSource.Site.Container);
			}
		}
		[Fact]
		public void ParameterServiceCreatesWizardParametersAndAddsThemToTheReport() {
			using(OpenDesigner designer = new OpenDesigner()) {
				IParameterService service = (IParameterService)designer.Host.GetService(typeof(IParameterService));
				// An array type becomes a multi-value parameter of the element type. For example,
				// int[] gives MultiValue true, Type int and the first default name, parameter1.
				Parameter created = (Parameter)service.CreateParameter(typeof(int[]));
				Assert.True(created.MultiValue);
				Assert.Equal(typeof(int), created.Type);
				Assert.Equal("parameter1", created.Name);
				service.AddParameter(created);
				Parameter added = designer.Report.Parameters.Single();
				// The report holds a different Parameter instance carrying the same name, so the
				// two are compared by name, not by reference.
				Assert.NotSame(created, added);
				Assert.Equal(created.Name, added.Name);
				Assert.Same(designer.Host.Container, added.Site.Container);
				// After the add, the service's Parameters list matches the report's one parameter.
				Assert.Equal(new IParameter[] { added }, service.Parameters);
			}
		}
		/// <summary>
		/// Copies a named list box's items into an array so they can be checked after the wizard
		/// closes.
		/// </summary>
		static object[] Items(Form form, string list) {
			return Find<ListBox>(form, list).Items.Cast<object>().ToArray();
		}
		[Fact]
		public void WizardOffersCrossTabsOnlyToCrossTabDesignersAndFederationOnlyOverDataSourcesInTheHost() {
			using(OpenDesigner designer = new OpenDesigner()) {
				object[] reportTypes = null;
				object[] dataSourceTypes = null;
				// One answer serves both runs: it records the report types, picks Label to reach
				// the data source page, records the data source types and then cancels.
				Action<Form> answer = form => {
					reportTypes = Items(form, "reportTypes");
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Label;
					Click(form, "buttonNext");
					dataSourceTypes = Items(form, "dataSourceTypes");
					Click(form, "buttonCancel");
				};
				AnswerDialog(f => f is WizardView, answer);
				// A cancelled wizard makes BuildReportModel return null.
				Assert.Null(new XtraReportModelUIFull<XtraReportModel>(designer.Host, null, designer.Report).BuildReportModel());
				Assert.Contains(ReportType.Crosstab, reportTypes);
				Assert.DoesNotContain(DataSourceType.Federation, dataSourceTypes);
				((ReportDesignerBase)designer.Host.GetDesigner(designer.Report)).DefaultCrossTabControl = DefaultCrossTabControl.XRPivotGrid;
				designer.Host.Container.Add(new DevExpress.DataAccess.DataFederation.FederationDataSource());
				AnswerDialog(f => f is WizardView, answer);
				// The result is ignored; only the lists recorded by the answer are checked.
				new XtraReportModelUIFull<XtraReportModel>(designer.Host, null, designer.Report).BuildReportModel();
				Assert.DoesNotContain(ReportType.Crosstab, reportTypes);
				Assert.Contains(DataSourceType.Federation, dataSourceTypes);
			}
		}
		[Fact]
		public void MasterDetailLayoutWizardWorksOnTheDataSourceItselfAndOnADatabasesResultSchema() {
			using(OpenDesigner designer = new OpenDesigner())
			using(BindingSource orders = new BindingSource() { DataSource = typeof(Order) })
			using(SqlDataSource sql = new SqlDataSource() { ResultSet = new object() }) {
				// This settings object turns on the master-detail wizard for both runs below.
				designer.Host.AddService(typeof(ReportWizardSettings), new ReportWizardSettings() { UseMasterDetailReportWizard = true });
				designer.Report.DataMember = "Orders";
				// Pressing Finish on the first page accepts the defaults.
				AnswerDialog(f => f is WizardView, form => Click(form, "buttonFinish"));
				XtraReportModel model = new XtraReportModelUIWithDataSource<XtraReportModel>(designer.Host, orders, designer.Report).BuildReportModel();
				// A BindingSource is kept as the real data source, with no schema and with the
				// report's own data member.
				Assert.Same(orders, model.RealDataSource);
				Assert.Null(model.DataSchema);
				Assert.Equal("Orders", model.RealDataMember);
				AnswerDialog(f => f is WizardView, form => Click(form, "buttonFinish"));
				// An SqlDataSource instead contributes its ResultSet as the model's schema and
				// leaves RealDataSource null.
				model = new XtraReportModelUIWithDataSource<XtraReportModel>(designer.Host, sql, designer.Report).BuildReportModel();
				Assert.Same(sql.ResultSet, model.DataSchema);
				Assert.Equal(DataSourceType.Xpo, model.DataSourceType);
				Assert.Null(model.RealDataSource);
			}
		}
		[Fact]
		public void ADecliningCustomizationServiceLeavesTheDefaultDataSourceOnTheModelsConnection() {
			SqlDataConnection connection = new SqlDataConnection() { Name = "db" };
			XtraReportModel model = new XtraReportModel() { DataSourceType = DataSourceType.Sql, DataConnection = connection };
			object dataSource;
			string dataMember;
			// TryCreateDataSource returns false here, so CreateDataSourceSafely builds its own
			// SqlDataSource on the model's connection. The service's 'declined' member is not
			// passed on.
			new DecliningService().CreateDataSourceSafely(model, out dataSource, out dataMember);
			Assert.Same(connection, Assert.IsType<SqlDataSource>(dataSource).Connection);
			Assert.Null(dataMember);
		}
		/// <summary>
		/// Its TryCreateDataSource fills both out values but returns false, which lets the test see
		/// that the caller ignores those values.
		/// </summary>
		class DecliningService : IWizardCustomizationService {
			public void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
				dataSource = null;
				dataMember = "declined";
				return false;
			}
			public bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember) {
				return false;
			}
		}
		[Fact]
		public void WizardMessagesCarryTheTitleTheRunnerGaveTheWizardWindow() {
			// A context made with two null arguments still creates a window, and that window's
			// title becomes the caption of messages shown through the context.
			IWizardRunnerContext context = XtraReportWizardRunnerBase<XtraReportModel>.CreateWizardRunnerContext(null, null);
			using((Form)context.CreateWizardView("Orders Wizard", new System.Drawing.Size(400, 300))) {
				string caption = null;
				AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), form => {
					caption = form.Text;
					form.Close();
				});
				context.ShowMessage("No data");
				Assert.Equal("Orders Wizard", caption);
			}
		}
	}
}
