/*
 * Stand-in for the report generation wizard's document preview control.
 */
using System.Windows.Forms;

namespace DevExpress.XtraReports.ReportGeneration.Wizard.Views {
	public partial class CustomDocumentViewer : Control {
	}
}
