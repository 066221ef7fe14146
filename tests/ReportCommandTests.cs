/*
 * Runs report designer commands against an OpenDesigner and checks their effect on the report, its
 * designer container and the current selection. The commands cover navigating to a control in a
 * collapsed band, adding sparkline data sources through the Data Source Wizard, applying a data
 * source, and managing calculated fields and parameters. Modal dialogs are answered by the local
 * AnswerDialog, which polls open forms on a timer, or by a DialogDriver, and either one is set up
 * before the command that shows the dialog. DataSourceCreator acts as the wizard customization
 * service, recording the offered data source types and building the data source itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.DataFederation;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.ParameterEditor;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.Wizards;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class ReportCommandTests {
		// Answers the first modal dialog that matches once it shows, after letting the test work on it.
		static void AnswerDialog(Func<Form, bool> match, Action<Form> work, DialogResult result) {
			// A Windows Forms timer that ticks every 50 ms on the UI thread, so it fires inside
			// the dialog's message loop. Disposing it on the first match answers one form only.
			// With DialogResult.None, closing the form is left to work, as with the wizard's
			// Finish button.
			Timer timer = new Timer() { Interval = 50 };
			timer.Tick += (sender, e) => {
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if(form == null)
					return;
				timer.Dispose();
				if(work != null)
					work(form);
				if(result != DialogResult.None)
					form.DialogResult = result;
			};
			timer.Start();
		}
		/// <summary>
		/// Searches all descendants by name and takes the first match; First throws if none exists.
		/// </summary>
		static Control FindControl(Control parent, string name) {
			return parent.Controls.Find(name, true).First();
		}
		/// <summary>
		/// Recognizes a message box only by its type name.
		/// </summary>
		static bool IsMessageBox(Form form) {
			return form.GetType().Name.Contains("MessageBox");
		}
		/// <summary>
		/// Records what the wizard offers and creates, and always supplies a new
		/// FederationDataSource with data member "Orders" while declining report creation.
		/// </summary>
		class DataSourceCreator : IWizardCustomizationService {
			public readonly List<DataSourceType> Offered = new List<DataSourceType>();
			public DataSourceType Created;
			public void CustomizeReportWizard(IWizardCustomization<XtraReportModel> tool) {
			}
			public void CustomizeDataSourceWizard(IWizardCustomization<XtraReportModel> tool) {
				// Offered is appended on each wizard run, so after the sparkline run and the
				// report run it holds both lists.
				Offered.AddRange((DataSourceTypes)tool.Resolve(typeof(DataSourceTypes)));
			}
			public bool TryCreateDataSource(IDataSourceModel model, out object dataSource, out string dataMember) {
				Created = model.DataSourceType;
				dataSource = new FederationDataSource();
				dataMember = "Orders";
				return true;
			}
			public bool TryCreateReport(IDesignerHost designerHost, XtraReportModel model, object dataSource, string dataMember) {
				return false;
			}
		}
		[Fact]
		public void NavigateExpandsTheCollapsedBandsAboveTheControlAndScrollsItIntoView() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				// A 3000-high band with the label at 2900 is collapsed, and InvalidateViewInfo
				// makes the view recompute its layout after these changes.
				detail.HeightF = 3000;
				designer.Label.TopF = 2900;
				detail.Expanded = false;
				IBandViewInfoService view = (IBandViewInfoService)designer.Host.GetService(typeof(IBandViewInfoService));
				view.InvalidateViewInfo();
				Select(designer, designer.Label);
				MenuCommand navigate = FindCommand(designer, UICommands.NavigateToControl);
				Assert.True(navigate.Enabled);
				navigate.Invoke();
				Assert.True(detail.Expanded);
				// After navigation, the band is expanded, the label's bounds lie inside the view,
				// and a negative AutoScrollPosition.Y shows that the view scrolled down.
				Rectangle bounds = Rectangle.Round(view.GetControlClientBounds(designer.Label));
				Assert.True(view.View.ClientRectangle.Contains(bounds), bounds + " outside " + view.View.ClientRectangle);
				Assert.True(((ScrollableControl)view.View).AutoScrollPosition.Y < 0);
				// The command is disabled while the report itself is selected.
				Select(designer, designer.Report);
				Assert.False(navigate.Enabled);
			}
		}
			[Fact]
		public void SparklineAddsTheDataSourceTheWizardBuildsAndBindsItToTheSparkline() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSparkline sparkline = new XRSparkline();
				designer.Label.Parent.Controls.Add(sparkline);
				designer.Host.Container.Add(sparkline);
				DataSourceCreator creator = new DataSourceCreator();
				designer.Host.AddService(typeof(IWizardCustomizationService), creator);
				Select(designer, sparkline);
				// Selects Json, then clicks Next and Finish; the result None leaves closing to the
				// Finish button.
				AnswerDialog(f => f.Text == "Data Source Wizard", f => {
					((ListBox)FindControl(f, "dataSourceTypes")).SelectedItem = DataSourceType.Json;
					((Button)FindControl(f, "buttonNext")).PerformClick();
					((Button)FindControl(f, "buttonFinish")).PerformClick();
				}, DialogResult.None);
				Invoke(designer, SparklineCommands.AddDataSource);
				// The sparkline's wizard must not offer Federation. The data source from the
				// creator must be sited in the designer's container and bound with member
				// "Orders".
				Assert.DoesNotContain(DataSourceType.Federation, creator.Offered);
				Assert.Equal(DataSourceType.Json, creator.Created);
				FederationDataSource dataSource = Assert.IsType<FederationDataSource>(sparkline.DataSource);
				Assert.Same(designer.Host.Container, dataSource.Site.Container);
				Assert.Equal("Orders", sparkline.DataMember);
				AnswerDialog(f => f.Text == "Data Source Wizard", null, DialogResult.OK);
				Invoke(designer, ReportCommands.AddNewDataSource);
				// The report's own AddNewDataSource wizard does offer Federation, so the
				// accumulated list now contains it.
				Assert.Contains(DataSourceType.Federation, creator.Offered);
				int components = designer.Host.Container.Components.Count;
				// A cancelled sparkline wizard must add no component and leave the previous data
				// source in place.
				AnswerDialog(f => f.Text == "Data Source Wizard", null, DialogResult.Cancel);
				Invoke(designer, SparklineCommands.AddDataSource);
				Assert.Equal(components, designer.Host.Container.Components.Count);
				Assert.Same(dataSource, sparkline.DataSource);
			}
		}
		[Fact]
		public void ApplyDataSourceSitesTheDataSourceAndSetsItOnTheControl() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSparkline sparkline = new XRSparkline();
				designer.Label.Parent.Controls.Add(sparkline);
				designer.Host.Container.Add(sparkline);
				FederationDataSource dataSource = new FederationDataSource();
				// Passes the data source and the target control as command arguments; the command
				// must set, site and select.
				Invoke(designer, ReportCommands.ApplyDataSource, dataSource, sparkline);
				Assert.Same(dataSource, sparkline.DataSource);
				Assert.NotNull(dataSource.Site);
				Assert.Same(sparkline, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void ReportCommandsLeaveAReportLockedInTheEndUserDesignerAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSparkline sparkline = new XRSparkline();
				designer.Label.Parent.Controls.Add(sparkline);
				designer.Host.Container.Add(sparkline);
				// With the report locked in the end-user designer, ApplyDataSource must leave the
				// sparkline without a data source.
				designer.Report.LockedInUserDesigner = true;
				Invoke(designer, ReportCommands.ApplyDataSource, new FederationDataSource(), sparkline);
				Assert.Null(sparkline.DataSource);
			}
		}
		[Fact]
		public void CalculatedFieldsAreAddedThroughTheirEditorAndRemovedOnConfirmation() {
			using(OpenDesigner designer = new OpenDesigner()) {
				// Confirming the collection editor with OK must add exactly one sited calculated
				// field.
				AnswerDialog(f => f is CalculatedFieldCollectionEditorForm, null, DialogResult.OK);
				Invoke(designer, ReportCommands.AddCalculatedField);
				CalculatedField field = Assert.IsType<CalculatedField>(designer.Report.CalculatedFields.Cast<object>().Single());
				Assert.NotNull(field.Site);
				// Answering No to the confirmation keeps the field; answering Yes removes all
				// fields, unsites the field and selects the report.
				AnswerDialog(IsMessageBox, null, DialogResult.No);
				Invoke(designer, ReportCommands.RemoveAllCalculatedFields);
				Assert.Single(designer.Report.CalculatedFields);
				AnswerDialog(IsMessageBox, null, DialogResult.Yes);
				Invoke(designer, ReportCommands.RemoveAllCalculatedFields);
				Assert.Empty(designer.Report.CalculatedFields);
				Assert.Null(field.Site);
				Assert.Same(designer.Report, designer.Panel.GetService<ISelectionService>().PrimarySelection);
			}
		}
		[Fact]
		public void AddParameterTakesTheNameFromTheDialogAndRejectsAnInvalidOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				using(new DialogDriver(designer.Host, form => {
					var nameEdit = (TextEdit)form.Controls.Find("teName", true).Single();
					((IParameterEditorView)DialogDriver.Find<ParameterEditorContentControl>(form)).Name = "1 amount";
					form.ValidateChildren();
					Assert.NotEqual("", nameEdit.ErrorText);
					((IParameterEditorView)DialogDriver.Find<ParameterEditorContentControl>(form)).Name = "amount";
					form.ValidateChildren();
					return DialogResult.OK;
				}))
					Invoke(designer, ReportCommands.AddParameter);
				Parameter parameter = designer.Report.Parameters.Cast<Parameter>().Single();
				Assert.Equal("amount", parameter.Name);
				// The new parameter is registered in the container under its name and becomes the
				// primary selection.
				Assert.Same(parameter, designer.Host.Container.Components["amount"]);
				Assert.Same(parameter, designer.Panel.GetService<ISelectionService>().PrimarySelection);
				// Cancelling the parameter collection editor keeps the parameter; confirming
				// RemoveAllParameters removes it from both the report and the container.
				AnswerDialog(f => f is ReportParameterCollectionEditorForm, null, DialogResult.Cancel);
				Invoke(designer, ReportCommands.EditParameters);
				Assert.Single(designer.Report.Parameters);
				AnswerDialog(IsMessageBox, null, DialogResult.Yes);
				Invoke(designer, ReportCommands.RemoveAllParameters);
				Assert.Empty(designer.Report.Parameters);
				Assert.Null(designer.Host.Container.Components["amount"]);
			}
		}
	}
}
