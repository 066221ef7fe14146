using System.ComponentModel.Design;
using DevExpress.XtraReports.Design.Commands;
using Xunit;

namespace Tests {
	public class EditorJoinTests {
		[Fact]
		public void ThePreviewPageDisablesTheDesignCommandsAndTheDesignerPageEnablesThemAgain() {
			using(var designer = new OpenDesigner()) {
				IMenuCommandService commands = designer.Panel.GetService<IMenuCommandService>();
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label }, SelectionTypes.Replace);
				Assert.True(commands.FindCommand(LabelCommands.WordWrap).Enabled);
				DesignerInput.Invoke(designer, ReportTabControlCommands.ShowPreviewTab);
				Assert.False(commands.FindCommand(LabelCommands.WordWrap).Enabled);
				Assert.True(commands.FindCommand(ReportCommands.AddParameter).Enabled);
				DesignerInput.Invoke(designer, ReportTabControlCommands.ShowDesignerTab);
				Assert.True(commands.FindCommand(LabelCommands.WordWrap).Enabled);
			}
		}
	}
}
