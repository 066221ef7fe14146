/*
 * Applies a page setting to the root report as one designer transaction: the paper kind, the
 * orientation (landscape or portrait), and the margins, which arrive at 100 dpi and are set in the
 * report's own units.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.Design.Commands {
	public class PageCommandExecutor : CommandExecutorBase {
		public PageCommandExecutor(IDesignerHost designerHost) : base(designerHost) {
		}
		public override void ExecCommand(CommandID cmdID) {
			if(cmdID == PageCommands.PaperKind)
				SetReportProperty("PaperKind", GetParameter<PaperKind>(RootReport.PaperKind));
			else if(cmdID == PageCommands.Orientation)
				SetReportProperty("Landscape", GetParameter<PageOrientation>(RootReport.Landscape ? PageOrientation.Landscape : PageOrientation.Portrait) == PageOrientation.Landscape);
			else if(cmdID == PageCommands.Margins) {
				Margins margins = GetParameter<Margins>();
				if(margins != null)
					SetReportProperty("Margins", GraphicsUnitConverter.Convert(margins, 100f, RootReport.Dpi));
			}
		}
		void SetReportProperty(string propertyName, object value) {
			PropertyDescriptor property = Accessor.GetPropertyDescriptor(RootReport, propertyName);
			new TransactionHelper(designerHost).PerformInTransaction("Change " + propertyName, () => property.SetValue(RootReport, value));
		}
	}
}
