using System.ComponentModel.Design;
using System.Linq;
using DevExpress.XtraReports.Design.Commands;
using DevExpress.XtraReports.UI;
using Xunit;
using static Tests.DesignerInput;

namespace Tests {
	public class CommandAndDialogTests {
		[Fact]
		public void ConvertToTableWithOneLabelChangesNothingAndLeavesNoTransactionOpen() {
			using(OpenDesigner designer = new OpenDesigner()) {
				designer.Panel.GetService<ISelectionService>().SetSelectedComponents(new[] { designer.Label }, SelectionTypes.Replace);
				Invoke(designer, LabelCommands.ConvertToTable);
				Assert.False(designer.Host.InTransaction);
				Assert.Same(designer.Label, designer.Report.Bands[0].Controls.Single());
				Assert.NotNull(designer.Label.Site);
			}
		}
	}
}
