/*
 * Tests that ReportDesignTool.ShowDesigner gives a working designer. The report must be the host's
 * root component with a ReportDesigner, and the label must be sited under its name. The command
 * handler service and both localization commands must be registered. Disposing the tool must close
 * its form, and DesignForm must then return a new one. The controller's UseLegacyFilterEditor
 * setting must be what the host reports.
 */
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;
using DevExpress.Utils;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UserDesigner;
using Xunit;

namespace Tests {
	public class DesignToolTests {
		[Fact]
		public void ShowDesignerOpensTheReportWithItsRootDesignerAndLocalizationCommands() {
			using(OpenDesigner designer = new OpenDesigner()) {
				Assert.Same(designer.Report, designer.Host.RootComponent);
				Assert.IsType<ReportDesigner>(designer.Host.GetDesigner(designer.Report));
				Assert.Same(designer.Label, designer.Host.Container.Components["label"]);
				Assert.NotNull(designer.Host.GetService(typeof(MenuCommandHandler)));
				IMenuCommandService menuService = designer.Panel.GetService<IMenuCommandService>();
				Assert.NotNull(menuService.FindCommand(LocalizationCommands.Language));
				Assert.NotNull(menuService.FindCommand(LocalizationCommands.ShowLocalizableProperties));
			}
		}
		[Fact]
		public void DisposeClosesTheFormAndTheNextShowOpensANewOne() {
			// Declared outside the using block so both can still be checked after
			// OpenDesigner.Dispose has closed the designer.
			ReportDesignTool tool;
			IDesignForm first;
			using(OpenDesigner designer = new OpenDesigner()) {
				tool = designer.Tool;
				first = tool.DesignForm;
			}
			Assert.True(first.IsDisposed);
			Assert.NotSame(first, tool.DesignForm);
			// Reading DesignForm again created a second form, so the tool is disposed once more to
			// close it.
			tool.Dispose();
		}
		[Fact]
		public void DesignSettingsOfTheControllerReachThePanelsServices() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Tool.DesignForm.DesignMdiController.DesignSettings.UseLegacyFilterEditor = DefaultBoolean.True;
				Assert.True(XRDesignMdiControllerDesignSettings.GetUseLegacyFilterEditorActual(designer.Host));
				// Setting False after True checks both directions, so a result that stays the same
				// under either setting fails.
				designer.Tool.DesignForm.DesignMdiController.DesignSettings.UseLegacyFilterEditor = DefaultBoolean.False;
				Assert.False(XRDesignMdiControllerDesignSettings.GetUseLegacyFilterEditorActual(designer.Host));
			}
		}
	}
}
