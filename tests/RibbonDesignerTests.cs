using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using DevExpress.XtraReports.UserDesigner.Native;
using Xunit;

namespace Tests {
	public class RibbonDesignerTests {
		XRDesignRibbonForm form;
		XRLabel other;
		XRDesignPanel Panel { get { return form.DesignMdiController.ActiveDesignPanel; } }
		void ShowRibbonWithTwoLabelsSelected(OpenDesigner designer) {
			other = new XRLabel() { Name = "other", BoundsF = new RectangleF(0, 30, 100, 25) };
			designer.Label.Parent.Controls.Add(other);
			designer.Tool.ShowRibbonDesigner();
			form = (XRDesignRibbonForm)designer.Tool.RibbonDesignForm;
			Panel.GetService<ISelectionService>().SetSelectedComponents(new object[] { designer.Label, other });
		}
		static T Item<T>(RibbonControl ribbon, ReportCommand command) where T : BarItem {
			return ribbon.Items.OfType<T>().First(item => ((ISupportReportCommand)item).Command == command);
		}

		[Fact]
		public void LegacyRibbonJoinsTheControllerAndSetsThePickedFontNameAndSize() {
			using(OpenDesigner designer = new OpenDesigner()) {
				ShowRibbonWithTwoLabelsSelected(designer);
				RibbonControl ribbon = new RibbonControl();
				new LegacyXRDesignRibbonControllerConfigurator(ribbon, null).Configure();
				form.RibbonController.RibbonControl = ribbon;
				CommandBarEditItem fontName = Item<CommandBarEditItem>(ribbon, ReportCommand.FontName);
				string name = ((RepositoryItemComboBox)fontName.Edit).Items.Cast<string>().First(item => item != designer.Label.Font.Name);
				fontName.EditValue = name;
				Item<CommandBarEditItem>(ribbon, ReportCommand.FontSize).EditValue = 20f;
				Assert.All(new[] { designer.Label, other }, label => Assert.Equal(Tuple.Create(name, 20f), Tuple.Create(label.Font.Name, label.Font.Size)));
				ribbon.Dispose();
			}
		}
	}
}
