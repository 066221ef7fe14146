using System.ComponentModel.Design;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Frames;
using DevExpress.XtraReports.UI;
using Xunit;

namespace Tests {
	public class PivotAndBindingMapTests {
		[Fact]
		public void ThePivotGridVerbOpensItsDesignerThatListsTheTableFieldsAddsAFieldAndSetsAPrintOption() {
			using(OpenDesigner designer = new OpenDesigner()) {
				DataTable table = new DataTable("Sales");
				table.Columns.Add("Product");
				table.Columns.Add("Region");
				table.Columns.Add("Amount", typeof(decimal));
				XRPivotGrid pivotGrid = new XRPivotGrid() { Name = "pivotGrid", DataSource = table };
				DesignerInput.Add(designer, designer.Label.Parent, pivotGrid);
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { pivotGrid });
				string[] listed = null;
				DesignerInput.AnswerDialog(f => f is PivotGridDesignerForm, f => {
					PivotGridDesignerForm form = (PivotGridDesignerForm)f;
					listed = form.Fields.FieldList.Items.Cast<object>().Select(x => form.Fields.FieldList.GetItemText(x)).ToArray();
					form.Fields.FieldList.SelectedIndex = 2;
					form.AddButton.PerformClick();
					form.Pages.SelectedIndex = 1;
					Application.DoEvents();
					form.Printing.OptionList.SetItemChecked(form.Printing.OptionList.Items.IndexOf("OptionsPrint.PrintColumnHeaders"), true);
					form.Close();
				});
				designer.Host.GetDesigner(pivotGrid).Verbs.Cast<DesignerVerb>().Single().Invoke();
				Assert.Equal(new[] { "Product", "Region", "Amount" }, listed);
				Assert.Equal("Amount", pivotGrid.Fields.Single().FieldName);
				Assert.Same(pivotGrid.Fields[0], designer.Host.Container.Components[pivotGrid.Fields[0].Site.Name]);
				Assert.True(pivotGrid.OptionsPrint.PrintColumnHeaders);
			}
		}
	}
}
