using System.Linq;
using System.Windows.Forms;
using DevExpress.DataAccess.Json;
using DevExpress.DataAccess.UI.Wizard;
using DevExpress.DataAccess.Wizard.Model;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Wizards;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class WizardSourceTests {
		static T Find<T>(Form form, string name) where T : Control {
			return (T)form.Controls.Find(name, true).Single();
		}
		static void Click(Form form, string button) {
			Find<Button>(form, button).PerformClick();
		}
		[Fact]
		public void NewReportWizardOnANewJsonSourceOffersTheFieldsOfItsRecordsAndBindsTheReportToThem() {
			using(OpenDesigner designer = new OpenDesigner()) {
				string[] fields = null;
				AnswerDialog(f => f is WizardView, form => {
					Find<ListBox>(form, "reportTypes").SelectedItem = ReportType.Standard;
					Click(form, "buttonNext");
					Find<ListBox>(form, "dataSourceTypes").SelectedItem = DataSourceType.Json;
					Click(form, "buttonNext");
					Find<TextBox>(form, "json").Text = "[{\"Id\": 1, \"Customer\": \"Ann\", \"Total\": 9.5}, {\"Id\": 2, \"Customer\": \"Bob\", \"Total\": 3}]";
					Click(form, "buttonNext");
					CheckedListBox columns = Find<CheckedListBox>(form, "columns");
					fields = columns.Items.Cast<string>().ToArray();
					for(int i = 0; i < columns.Items.Count; i++)
						columns.SetItemChecked(i, true);
					Click(form, "buttonFinish");
				});
				Invoke(designer, UICommands.NewReportWizard);
				Assert.Equal(new[] { "Id", "Customer", "Total" }, fields);
				Assert.Equal(new[] { "Id", "Customer", "Total", "[Id]", "[Customer]", "[Total]" }, designer.Report.AllControls<XRLabel>().Select(label => label.Text));
				Assert.IsType<JsonDataSource>(designer.Report.DataSource);
				Assert.Same(designer.Report.DataSource, designer.Host.Container.Components["jsonDataSource1"]);
			}
		}
	}
}
