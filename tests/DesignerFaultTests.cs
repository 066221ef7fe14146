using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Parameters;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class DesignerFaultTests {
		static void Select(OpenDesigner designer, object component) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { component }, SelectionTypes.Replace);
		}
		[Fact]
		public void SubreportWithASourceSetThroughItsPropertyIsDeletedUndoneAndDeletedAgain() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRSubreport subreport = new XRSubreport() { Name = "subreport" };
				DesignerInput.Add(designer, designer.Label.Parent, subreport);
				TypeDescriptor.GetProperties(subreport)["ReportSource"].SetValue(subreport, new XtraReport());
				Select(designer, subreport);
				designer.Panel.GetService<IMenuCommandService>().FindCommand(StandardCommands.Delete).Invoke();
				Assert.Null(subreport.Site);
				designer.Panel.ExecCommand(ReportCommand.Undo);
				subreport = (XRSubreport)designer.Host.Container.Components["subreport"];
				Assert.NotNull(subreport.ReportSource);
				Select(designer, subreport);
				designer.Panel.GetService<IMenuCommandService>().FindCommand(StandardCommands.Delete).Invoke();
				Assert.Null(designer.Host.Container.Components["subreport"]);
			}
		}
		[Fact]
		public void RemoveAllParametersTakesTheBoundariesOfARangeParameterOutOfTheContainer() {
			using(OpenDesigner designer = new OpenDesigner()) {
				foreach(string name in new[] { "plain", "period" }) {
					Parameter parameter = new Parameter() { Name = name, Type = typeof(int) };
					designer.Report.Parameters.Add(parameter);
					designer.Host.Container.Add(parameter, name);
				}
				Parameter period = designer.Report.Parameters[1];
				TypeDescriptor.GetProperties(period)["ValueSourceSettings"].SetValue(period, RangeParametersSettings.Create(period));
				Assert.Equal(4, designer.Host.Container.Components.OfType<Parameter>().Count());
				DesignerInput.AnswerDialog(f => f.GetType().Name.Contains("MessageBox"), f => f.DialogResult = DialogResult.Yes);
				DesignerInput.Invoke(designer, ReportCommands.RemoveAllParameters);
				Assert.Empty(designer.Report.Parameters);
				Assert.Empty(designer.Host.Container.Components.OfType<Parameter>());
			}
		}
	}
}
