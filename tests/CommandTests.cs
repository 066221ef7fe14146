using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using DevExpress.XtraPrinting.BarCode.Native;
using DevExpress.XtraReports.UI;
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
		static T AddControl<T>(OpenDesigner designer, T control) where T : XRControl {
			designer.Label.Parent.Controls.Add(control);
			designer.Host.Container.Add(control);
			return control;
		}
		static void Select(OpenDesigner designer, params object[] components) {
			designer.Panel.GetService<ISelectionService>().SetSelectedComponents(components, SelectionTypes.Replace);
		}
		static bool Invoke(OpenDesigner designer, CommandID id, params object[] args) {
			return ((IMenuCommandServiceEx)designer.Panel.GetService<IMenuCommandService>()).GlobalInvoke(id, args);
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
			[Fact]
		public void BarCodeCommandsToggleTheSelectedBarCodesInOneTransactionAndReportTheirState() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode());
				List<string> changes = new List<string>();
				designer.Panel.GetService<IComponentChangeService>().ComponentChanged += (sender, e) => changes.Add(e.Member.Name + (designer.Host.InTransaction ? " in transaction" : ""));
				Select(designer, barCode);
				MenuCommand showText = FindCommand(designer, BarCodeCommands.ShowText);
				Assert.True(showText.Checked);
				showText.Invoke();
				Assert.False(barCode.ShowText);
				Assert.False(showText.Checked);
				Assert.Equal(new[] { "ShowText in transaction" }, changes);
				Invoke(designer, BarCodeCommands.Symbology, BarCodeSymbology.QRCode);
				Assert.Equal(BarCodeSymbology.QRCode, barCode.Symbology.SymbologyCode);
			}
		}
		[Fact]
		public void ControlCommandsLeaveControlsLockedInTheEndUserDesignerAlone() {
			using(OpenDesigner designer = new OpenDesigner()) {
				XRBarCode barCode = AddControl(designer, new XRBarCode());
				designer.Label.Parent.LockedInUserDesigner = true;
				Select(designer, barCode);
				Invoke(designer, BarCodeCommands.AutoModule);
				Assert.False(barCode.AutoModule);
			}
		}
			[Fact]
		public void BandCommandsCollapseAndExpandEveryBandButMarginsAndTheSelectedOne() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Band detail = designer.Label.Band;
				PageHeaderBand header = new PageHeaderBand();
				TopMarginBand margin = new TopMarginBand();
				SubBand subBand = new SubBand();
				designer.Report.Bands.Add(header);
				designer.Report.Bands.Add(margin);
				detail.SubBands.Add(subBand);
				Select(designer, detail);
				MenuCommand collapseAllButSelected = FindCommand(designer, BandCommands.CollapseAllButSelected);
				Assert.True(collapseAllButSelected.Enabled);
				collapseAllButSelected.Invoke();
				Assert.Equal(new[] { true, false, true }, new[] { detail.Expanded, header.Expanded, margin.Expanded });
				designer.Panel.ExecCommand(ReportCommand.BandCollapseAll);
				Assert.Equal(new[] { false, false, true, false }, new[] { detail.Expanded, header.Expanded, margin.Expanded, subBand.Expanded });
				Select(designer, designer.Report);
				Assert.False(collapseAllButSelected.Supported);
				designer.Panel.ExecCommand(ReportCommand.BandExpandAll);
				Assert.True(detail.Expanded && header.Expanded && subBand.Expanded);
			}
		}
	}
}
