using System.ComponentModel.Design;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.Localization;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class CommandTests {
		static MenuCommand FindCommand(OpenDesigner designer, CommandID id) {
			return designer.Panel.GetService<IMenuCommandService>().FindCommand(id);
		}
		[Fact]
		public void DesignPanelRunsAReportCommandWithItsArguments() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				designer.Panel.ExecCommand(ReportCommand.Language, new object[] { "de" });
				Assert.Equal("Hallo", designer.Label.Text);
				designer.Panel.ExecCommand(ReportCommand.Language);
				Assert.Equal("Hello", designer.Label.Text);
			}
		}
		[Fact]
		public void GlobalInvokeHandsEveryArgumentToTheExecutorAndFailsOnAnUnknownCommand() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Report.LocalizationItems.Add(new LocalizationItem(designer.Label, "de", "Text", "Hallo"));
				IMenuCommandServiceEx service = (IMenuCommandServiceEx)designer.Panel.GetService<IMenuCommandService>();
				Assert.True(service.GlobalInvoke(LocalizationCommands.Language, 1, "de"));
				Assert.Equal("Hallo", designer.Label.Text);
				Assert.False(service.GlobalInvoke(new CommandID(LocalizationCommands.Language.Guid, 99)));
			}
		}
		[Fact]
		public void AdjusterLocksCommandsOutsideTheViewsListUntilTheDesignerViewIsBack() {
			using(OpenDesigner designer = new OpenDesigner()) {
				MenuCommand command = FindCommand(designer, LocalizationCommands.ShowLocalizableProperties);
				CommandAdjuster adjuster = new CommandAdjuster();
				adjuster.AdjustPreviewCommands(designer.Host);
				Assert.False(command.Enabled);
				command.Invoke();
				Assert.False(command.Checked);
				adjuster.AdjustDesignerCommands(designer.Host);
				Assert.True(command.Enabled);
				command.Invoke();
				Assert.True(command.Checked);
			}
		}
	}
}
