/*
 * Drives the new-report wizard through a JSON data source page and checks how the offered report
 * types depend on a template provider in the host. The JSON test first enters truncated text,
 * expecting a message box and the wizard to stay on the same page. It then enters valid records,
 * whose keys become the offered columns that the report is bound to. TemplateSource does nothing;
 * it only has to be registered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Extensions;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class WizardSourceTests {
		[Fact]
		public void NewReportWizardOnANewJsonSourceRefusesInvalidJsonThenOffersTheFieldsOfItsRecordsAndBindsTheReportToThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				string[] fields = null;
				bool refused = false, stayed = false;
				AnswerDialog(f => f is WizardView, form => {
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Standard;
					Click(form, "buttonNext");
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Json;
					Click(form, "buttonNext");
					Find<TextBox>(form, "json").Text = "[{\"Id\": 1,";
					// This answer is set up inside the wizard's answer so it catches the message
					// box that Next raises for the truncated JSON. Closing the box lets the answer
					// go on.
					AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => {
						refused = true;
						f.Close();
					});
					Click(form, "buttonNext");
					// The wizard is still on the JSON page if exactly one json text box is found
					// after the rejected Next.
					stayed = form.Controls.Find("json", true).Length == 1;
					// Two records with the same three keys; the columns are expected to come out
					// as Id, Customer and Total.
					Find<TextBox>(form, "json").Text = "[{\"Id\": 1, \"Customer\": \"Ann\", \"Total\": 9.5}, {\"Id\": 2, \"Customer\": \"Bob\", \"Total\": 3}]";
					Click(form, "buttonNext");
					CheckedListBox columns = Find<CheckedListBox>(form, "columns");
					fields = columns.Items.Cast<string>().ToArray();
					// Every offered column is ticked, so each one gets a caption and a bound
					// expression.
					for(int i = 0; i < columns.Items.Count; i++)
						columns.SetItemChecked(i, true);
					Click(form, "buttonFinish");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.True(refused && stayed);
				Assert.Equal(new[] { "Id", "Customer", "Total" }, fields);
				Assert.Equal(new[] { "Id", "Customer", "Total", "[Id]", "[Customer]", "[Total]" }, designer.Report.AllControls<XRLabel>().Select(label => label.Text));
				Assert.IsType<JsonDataSource>(designer.Report.DataSource);
				// No name was typed, so the new source is sited under the default name
				// jsonDataSource1.
				Assert.Same(designer.Report.DataSource, designer.Host.Container.Components["jsonDataSource1"]);
			}
		}
		[Fact]
		public void ReportWizardOffersTemplatesOnlyOverATemplateSourceAndWithoutOneTheReportKeepsItsLayout() {
			using(OpenDesigner designer = new OpenDesigner()) {
				object[] types = null;
				AnswerDialog(f => f is WizardView, form => {
					ListBox list = Find<ListBox>(form, "reportTypes");
					types = list.Items.Cast<object>().ToArray();
					list.SelectedItem = ReportType.Template;
					// Without a provider, Template is not in the list, so the selection does not
					// take and the answer cancels. Finish is pressed only if Template really
					// became selected.
					Click(form, ReportType.Template.Equals(list.SelectedItem) ? "buttonFinish" : "buttonCancel");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.DoesNotContain(ReportType.Template, types);
				// The null-conditional lets the assertion fail cleanly if the label lost its site.
				// Cancelling must leave it sited.
				Assert.Same(designer.Host.Container, designer.Label.Site?.Container);
				// Registering a provider, even one that returns nothing, is what adds Template to
				// the offered types.
				designer.Host.AddService(typeof(ITemplateProvider), new TemplateSource());
				AnswerDialog(f => f is WizardView, form => {
					types = Find<ListBox>(form, "reportTypes").Items.Cast<object>().ToArray();
					Click(form, "buttonCancel");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.Contains(ReportType.Template, types);
			}
		}
		/// <summary>
		/// Every member is a no-op or returns null; only its presence in the host matters.
		/// </summary>
		class TemplateSource : ITemplateProvider {
			public void GetTemplates(string searchString, GetTemplatesHandler getTemplates) {
			}
			public byte[] GetTemplateLayout(Guid templateID) {
				return null;
			}
			public void GetPreviewImageAsync(Guid templateID, Action<Guid, byte[]> callback) {
			}
			public byte[] GetIconImage(Guid templateID) {
				return null;
			}
			public void SendTemplate(string templateName, string description, byte[] layout, Image preview, Image icon) {
			}
		}
	}
}
