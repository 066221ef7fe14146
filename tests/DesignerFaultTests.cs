using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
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
	}
}
